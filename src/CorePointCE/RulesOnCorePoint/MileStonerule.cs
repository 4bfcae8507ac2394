/*
 * Records milestones for goals in the form set's dataset. Each create path first puts a new
 * MileStone row in the inherited dr field, then MileStoneMainrule fills it from the year, season
 * and month IDs, adds it and calls dataChange on the table. CreateChangeMileStone looks for the
 * goal in the milestonetree table and edits that row in place when found, inserting a new
 * milestone otherwise. Delete reads the milestone's goal, sets that goal's attribute back to 10
 * through keywordstablerule, then deletes the row. milestoneSort reloads the table ordered by
 * year, season and month.
 */
using System;
using SeldaVex.SQLDataControlCE;
using CorePointCE.Search;

namespace CorePointCE.RulesOnCorePoint
{
    public class MileStonerule : defaultrules
    {
        public MileStonerule()
        {
            // 依存関係に注意してください
            targettable = "Milestone";
        }


        /// <summary>
        /// Expects dr to hold a fresh row from the table, as both callers set it up first; a zero
        /// goal SID shows an error and adds nothing.
        /// </summary>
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
            // A zero season or month ID means not set, so that column is left unassigned; for
            // example SeasonSID 3 with monthSID 0 writes SeasonSID and leaves monthSID alone.
            if (SeasonSID != 0) { dr["SeasonSID"] = SeasonSID; }
            if (monthSID != 0) { dr["monthSID"] = monthSID; }
            if (SeasonPID != 0) { dr["SeasonPID"] = SeasonPID; }
            if (monthPID != 0) { dr["monthPID"] = monthPID; }
            dr["PID"] = perposeSID;
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);
            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
            
        }

        /// <summary>
        /// milestone登録機能
        /// </summary>
        /// <param name="BS">対象のフォームセット</param>
        /// <param name="year">年</param>
        /// <param name="season">季節SID</param>
        /// <param name="seasonPID">季節PID</param>
        /// <param name="month">月SID</param>
        /// <param name="monthPID">月PID</param>
        /// <param name="selectPerposeSID">目標SID</param>
        public void CreateMileStone(ref BaseFormset BS, int year, int season, int seasonPID, int month, int monthPID, int selectPerposeSID)
        {

            // 新規行追加
            dr = BS.TAIMEIDS.Tables["MileStone"].NewRow();

            // 登録
            MileStoneMainrule(ref BS, year, season, seasonPID, month, monthPID, selectPerposeSID);

            // 元にもどす
            BS.dataclear("MileStone");
            
        }

        /// <summary>
        /// milestone変更確定機能
        /// </summary>
        /// <param name="BS">対象のフォームセット</param>
        /// <param name="Year">年</param>
        /// <param name="SeasonSID">季節SID</param>
        /// <param name="SeasonPID">季節PID</param>
        /// <param name="monthSID">月SID</param>
        /// <param name="monthPID">月PID</param>
        /// <param name="perposeSID">目標SID</param>
        public void CreateChangeMileStone(ref BaseFormset BS, int Year, int SeasonSID, int SeasonPID, int monthSID, int monthPID, int perposeSID)
        {
            // 変更確定機能

            System.Data.DataRow[] rows;

            // A tree row is matched by its goal, PID.
            rows = BS.TAIMEIDS.Tables["milestonetree"].Select("PID = " + perposeSID);
            // With no tree row for this goal, the goal is inserted as a new milestone instead of
            // edited.
            if (rows.Length ==  0)
            {
                // 登録: the milestone goes to the MileStone table through MileStoneMainrule, in
                // the new row dr.
                dr = BS.TAIMEIDS.Tables["MileStone"].NewRow();
                MileStoneMainrule(ref BS, Year, SeasonSID, SeasonPID, monthSID, monthPID, perposeSID);
            }
            else
            {
                // As in CreateMileStone, 0 means not set.
                rows[0]["Year"] = Year;
                // Unlike the insert path, a zero here writes DBNull, so an update also clears a
                // season or month that was set before.
                rows[0]["SeasonSID"] = SeasonSID != 0 ? (object)SeasonSID : DBNull.Value;
                rows[0]["SeasonPID"] = SeasonPID != 0 ? (object)SeasonPID : DBNull.Value;
                rows[0]["monthSID"] = monthSID != 0 ? (object)monthSID : DBNull.Value;
                rows[0]["monthPID"] = monthPID != 0 ? (object)monthPID : DBNull.Value;
            }
            // Runs on both branches; on the insert branch MileStoneMainrule has already called
            // dataChange on its own table.
            BS.dataChange("milestonetree", "MileStone");
            
        }


        /// <summary>
        /// mileStone用にsortしなおして取得
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="tablename"></param>
        public void milestoneSort(ref BaseFormset BS, string tablename)
        {
            // Each CASE has a value only when its column is null and is null otherwise, so it
            // splits rows with and without Year, SeasonSID or monthSID into two groups before that
            // column's own order applies inside each group.
            string querystg = @"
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

            objCon.SelectSqlCeRows(ref BS.TAIMEIDS, querystg, tablename);
        }

        public void Delete(ref BaseFormset BS, int deleteSID)
        {
            // 削除するmilestoneの親SIDの情報をmilestoneTBから探します
            // milestoneTBの削除は親のSIDがわからないと削除できない
            // milestone機能を表示するときは親SID一番必要な情報。

            System.Data.DataRow[] mileRow = BS.TAIMEIDS.Tables[targettable].Select("SID = " + deleteSID);

            // deleteSID must match a row, otherwise mileRow[0] throws; the goal SID is read before
            // Delete because a deleted DataRow's fields can no longer be read.
            string parentsid = mileRow[0]["PID"].ToString();

            keywordstablerule mps = new keywordstablerule();
            // Setting the goal's attribute to 10 takes it out of the milestone state that
            // MilestoneSetfromPerpose marks with 20.
            mps.MileStoneClearfromPerpose(ref BS, Convert.ToInt32(parentsid) );
            mileRow[0].Delete();

            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
        }

    }
}
