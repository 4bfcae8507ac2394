using System;
using SeldaVex.SQLDataControlCE;
using CorePointCE.RulesOnCorePoint;

namespace CorePointCE.RulesOnCorePointsubこちらに新しいメソッドが入っている可能性あり
{
    public class keywordstablerule : defaultrules
    {
        public keywordstablerule()
        {
            // 依存関係に注意してください
            targettable = "keywordstable";
        }

        public void keywordstableMainrule(ref BaseFormset BS, string Namae, string details, string subtreesortSID, int attribute)
        {
            // 必須見出しが入ってない場合
            if (Namae == "")
            {
                // 注意を表示して終了。
                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }
            // メイン処理
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            dr["Namae"] = Namae;
            dr["details"] = details;
            dr["Parent"] = 0;
            dr["CubeClass"] = 0;
            dr["cost"] = 0;
            dr["Parent"] = 0;
            if (subtreesortSID != "0")
            {
                dr["CubeClass"] = 1;
            }
            else
            {
                dr["CubeClass"] = 0;
            }
            dr["cost"] = 0;
            dr["attribute"] = attribute;
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);
            BS.dataChange(targettable, targettable);
        }

        /// <summary>
        /// 目標確定機能
        /// </summary>
        /// <param name="BS">対象のフォームセット</param>
        /// <param name="Namae">目標見出し</param>
        /// <param name="details">目標内容</param>
        public void CreatePerpose(ref BaseFormset BS, string Namae, string details)
        {
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            int perposeattribute = 10;
            int rootsortSID = 0;

            // The SID "0" gives CubeClass 0; attribute 10 is a plain goal.
            keywordstableMainrule(ref BS, Namae, details, rootsortSID.ToString(), perposeattribute);

            // 元にもどす
            BS.dataclear(targettable);
        }

        public void CreatePerposeWithk2kConnect(ref BaseFormset BS, string Namae, string details, int ParentSID)
        {
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            int perposeattribute = 10;

            // "-1" makes CubeClass 1 for goals made under a parent.
            keywordstableMainrule(ref BS, Namae, details, "-1", perposeattribute);

            // 元にもどす
            BS.dataclear(targettable);

            // An empty title was refused and no goal was added, so nothing is linked.
            if (Namae == "")
            {
                return;
            }

            // 新しいSIDによってリレーションテーブルを生成
            int newSID = -1;
            // The new SID is taken as the largest SID after the save, so another insert in between
            // would link the wrong goal.
            BS.datasetdrop(targettable, targettable);
            newSID = BS.MAXSID(targettable);

            rtablerule connectrule = new rtablerule();
            // ParentSID goes to PID and the new goal to CID; a parent of 0 is refused with a
            // dialog.
            connectrule.k2kConnectCreate(ref BS, ParentSID, newSID);
            BS.dataclear("k2ktable");
        }

        public void TaskListUpCompletefromPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 30);
        }

        public void MilestoneSetfromPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 20);
        }

        public void MileStoneClearfromPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 10);
        }

        public void TaskAllCompleteOnPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 40);
        }

        private void attributeChange(ref BaseFormset BS, int targetSID, int attribute)
        {
            CorePointCE.Search.sortRow finder = new CorePointCE.Search.sortRow();
            System.Data.DataRow[] found = finder.RowsortfromSID(ref BS.TAIMEIDS, "keywordstable", Convert.ToInt32(targetSID));
            // A SID with no row does nothing, and nothing is saved.
            if (found.Length != 0)
            {
                found[0]["attribute"] = attribute;
                BS.dataChange("keywordstable", "keywordstable");
            }
        }

        public string dvfilterPerposeAll(BaseFormset ds)
        {
            // 10 plain, 20 milestone, 30 task list, 40 all complete; SID > 1008 skips the rows
            // with SID 1008 and below.
            return "attribute >= 10 and SID > 1008";
        }

        public string dvfilterOpenPerposeListUpComplete()
        {
            // Only goals below 20 pass, that is, those with no milestone yet.
            return "(attribute >= 10) and (20 > attribute) and SID > 1008";
        }

        public void OpenPerposeComplete(ref BaseFormset ds, ref string filterstg)
        {
            filterstg = "(40 <= attribute) and SID > 1008";
        }
    }

    public class MileStonerule : defaultrules
    {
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
            // A 0 means the level is not set and its column stays at the default.
            if (SeasonSID != 0) { dr["SeasonSID"] = SeasonSID; }
            if (monthSID != 0) { dr["monthSID"] = monthSID; }
            if (SeasonPID != 0) { dr["SeasonPID"] = SeasonPID; }
            if (monthPID != 0) { dr["monthPID"] = monthPID; }
            dr["PID"] = perposeSID;
            // dr has to come from NewRow on this table before this call, as CreateMileStone does.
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
            // Without ELSE, each CASE only places null values apart; the real order comes from the
            // plain columns.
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

            // A SID with no match throws here, before anything has changed.
            string parentSID = targetRows[0]["PID"].ToString();

            keywordstablerule perposerule = new keywordstablerule();
            // The parent goal goes back to attribute 10 before the milestone row is deleted.
            perposerule.MileStoneClearfromPerpose(ref BS, Convert.ToInt32(parentSID));
            targetRows[0].Delete();

            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
        }
    }
}
