/*
 * Creates goal rows in keywordstable and sets the attribute code that marks a goal's state.
 * keywordstableMainrule checks the title, builds the row and adds it. CreatePerpose uses it alone,
 * while CreatePerposeWithk2kConnect also takes the new goal's SID and links it under ParentSID
 * with rtablerule.k2kConnectCreate from CorePointCE.RulesOnCorePoint. The four state methods write
 * 30, 20, 10 or 40 through attributeChange, and the filter methods give RowFilter strings by
 * attribute and SID.
 */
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

        /// <summary>
        /// Parent and cost are always 0; CubeClass is 0 only for subtreesortSID "0" and 1 for
        /// anything else, so CreatePerpose gives 0 and CreatePerposeWithk2kConnect, passing "-1",
        /// gives 1. An empty title adds no row.
        /// </summary>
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
            // New goals start at attribute 10, the lowest value the filters below accept.
            int perposeattribute = 10;
            int rootsortSID = 0;

            keywordstableMainrule(ref BS, Namae, details, rootsortSID.ToString(), perposeattribute);

            // 元にもどす
            BS.dataclear(targettable);
        }

        public void CreatePerposeWithk2kConnect(ref BaseFormset BS, string Namae, string details, int ParentSID)
        {
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            int perposeattribute = 10;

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
            // The link's child SID is the table's largest SID after datasetdrop, which assumes the
            // goal just added has the highest SID.
            BS.datasetdrop(targettable, targettable);
            newSID = BS.MAXSID(targettable);

            rtablerule connectrule = new rtablerule();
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
            // A missing SID leaves every row as it is and skips dataChange.
            System.Data.DataRow[] found = finder.RowsortfromSID(ref BS.TAIMEIDS, "keywordstable", targetSID);
            if (found.Length != 0)
            {
                found[0]["attribute"] = attribute;
                BS.dataChange("keywordstable", "keywordstable");
            }
        }

        public string dvfilterPerposeAll(BaseFormset ds)
        {
            // Example: goals at 10, 20, 30 or 40 all pass, and no row with SID 1008 or below does.
            return "attribute >= 10 and SID > 1008";
        }

        public string dvfilterOpenPerposeListUpComplete()
        {
            // Only attributes 10 to 19 pass, so goals moved to 20, 30 or 40 drop out.
            return "(attribute >= 10) and (20 > attribute) and SID > 1008";
        }

        public void OpenPerposeComplete(ref BaseFormset ds, ref string filterstg)
        {
            // The result goes out through filterstg; it keeps goals at attribute 40 or more.
            filterstg = "(40 <= attribute) and SID > 1008";
        }
    }
}
