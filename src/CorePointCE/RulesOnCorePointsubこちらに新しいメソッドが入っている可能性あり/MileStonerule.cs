/*
 * Creates, edits, lists and deletes milestone rows, each tied to a goal through PID. The create
 * paths first set the inherited dr to a new MileStone row; MileStoneMainrule then fills, adds and
 * saves it, so that order must hold. milestoneSort reads the database into a named table.
 * CreateChangeMileStone looks rows up in milestonetree, so that table must be loaded before it
 * runs. Delete also clears the milestone from its goal through keywordstablerule.
 */
using System;
using SeldaVex.SQLDataControlCE;
using CorePointCE.RulesOnCorePoint;

namespace CorePointCE.RulesOnCorePointsubこちらに新しいメソッドが入っている可能性あり
{
    public class MileStonerule : defaultrules
    {
        /// <summary>
        /// targettable differs in case from the MileStone table. A DataSet name lookup ignores case
        /// when only one table matches, so both names reach the same table.
        /// </summary>
        public MileStonerule()
        {
            // 依存関係に注意してください
            targettable = "Milestone";
        }

        private void MileStoneMainrule(ref BaseFormset BS, int Year, int SeasonSID, int SeasonPID, int monthSID, int monthPID, int perposeSID)
        {
            // 必須見出しが入ってない場合
            if (perposeSID == 0)
            {
                // 注意を表示して終了。
                DialogBoxOpen("登録エラー", "目標が設定されてません。");
                return;
            }
            // メイン処理
            dr["Year"] = Year;
            // Zero means not set, and the column keeps its new-row value. E.g.
            // CreateMileStone(year, 2, 0, 0, 0, goal) writes only Year, SeasonSID = 2 and PID.
            if (SeasonSID != 0) { dr["SeasonSID"] = SeasonSID; }
            if (monthSID != 0) { dr["monthSID"] = monthSID; }
            if (SeasonPID != 0) { dr["SeasonPID"] = SeasonPID; }
            if (monthPID != 0) { dr["monthPID"] = monthPID; }
            dr["PID"] = perposeSID;
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);
            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
        }

        public void CreateMileStone(ref BaseFormset BS, int year, int season, int seasonPID, int month, int monthPID, int selectPerposeSID)
        {
            // 新規行追加
            dr = BS.TAIMEIDS.Tables["MileStone"].NewRow();

            // 登録
            MileStoneMainrule(ref BS, year, season, seasonPID, month, monthPID, selectPerposeSID);

            // 元にもどす
            BS.dataclear("MileStone");
        }

        public void CreateChangeMileStone(ref BaseFormset BS, int Year, int SeasonSID, int SeasonPID, int monthSID, int monthPID, int perposeSID)
        {
            // A tree row is matched by its goal, PID.
            System.Data.DataRow[] treeRows = BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + perposeSID);
            if (treeRows.Length == 0)
            {
                // 新規行追加: the milestone goes to the MileStone table in dr.
                dr = BS.TAIMEIDS.Tables["MileStone"].NewRow();

                // 登録
                MileStoneMainrule(ref BS, Year, SeasonSID, SeasonPID, monthSID, monthPID, perposeSID);
            }
            else
            {
                // As in CreateMileStone, 0 means not set.
                treeRows[0]["Year"] = Year;
                // Unlike a new row, an existing one gets DBNull for a zero, so a value set earlier
                // is cleared.
                treeRows[0]["SeasonSID"] = SeasonSID != 0 ? (object)SeasonSID : DBNull.Value;
                treeRows[0]["SeasonPID"] = SeasonPID != 0 ? (object)SeasonPID : DBNull.Value;
                treeRows[0]["monthSID"] = monthSID != 0 ? (object)monthSID : DBNull.Value;
                treeRows[0]["monthPID"] = monthPID != 0 ? (object)monthPID : DBNull.Value;
            }
            BS.dataChange("milestonetree", "MileStone");
        }

        /// <summary>
        /// mileStone用にsortしなおして取得
        /// </summary>
        public void milestoneSort(ref BaseFormset BS, string tablename)
        {
            // Each CASE gives its key only to rows missing that column, and NULL to the rest. NULL
            // sorts first, so rows with the column set come before those without. E.g. year A with
            // season 2, then year A with no season, then a row with no year.
            string sortquery = @"
                select * from MileStone
                order by

                case
                when Year is null then -1
                end,
                Year,

                case
                when SeasonSID is null then 5
                end,
                SeasonSID,

                case
                when monthSID is null then 32
                end,
                monthSID
                ";
            BS.dataclear(tablename);

            objCon.SelectSqlCeRows(ref BS.TAIMEIDS, sortquery, tablename);
        }

        public void Delete(ref BaseFormset BS, int deleteSID)
        {
            // 削除するmilestoneの親SIDをmilestoneTBから探します
            System.Data.DataRow[] targetRows = BS.TAIMEIDS.Tables[targettable].Select("SID = " + deleteSID);

            // deleteSID must be in the loaded table; with no match, targetRows is empty and this
            // index throws.
            string parentSID = targetRows[0]["PID"].ToString();

            keywordstablerule perposerule = new keywordstablerule();
            // The goal is cleared while the row can still give its PID. Delete then only marks the
            // row, and dataChange sends the deletion.
            perposerule.MileStoneClearfromPerpose(ref BS, Convert.ToInt32(parentSID));
            targetRows[0].Delete();

            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
        }
    }
}
