/*
 * Creates goal rows in keywordstable and changes the attribute code that marks a goal's state,
 * using the values listed above attributeChange. keywordstableMainrule checks the title, builds,
 * adds and saves the row. CreatePerpose calls it alone, while CreatePerposeWithk2kConnect also
 * finds the new goal's SID and links it under a parent goal through rtablerule.k2kConnectCreate.
 * The four public attribute methods all go through attributeChange, and the filter methods return
 * DataView RowFilter strings over the same attribute values.
 */
using System;
using SeldaVex.SQLDataControlCE;

namespace CorePointCE.RulesOnCorePoint
{
    public class keywordstablerule : defaultrules
    {
        public keywordstablerule()
        {
            // 依存関係に注意してください
            targettable = "keywordstable";
        }


        /// <summary>
        /// Parent and cost are always 0, and only CubeClass depends on subtreesortSID: "0" gives 0
        /// and any other string gives 1, so "-1" from CreatePerposeWithk2kConnect gives 1. An empty
        /// title shows an error and adds no row.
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
            // ↑此処が重要です。仮メンバは子役員でコストは０
            dr["cost"] = 0;
            dr["attribute"] = attribute;
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);
            BS.dataChange(targettable, targettable);
            
        }

        // 目標確定機能
        /// <summary>
        /// 目標確定機能
        /// </summary>
        /// <param name="BS">対象のフォームセット</param>
        /// <param name="Namae">目標見出し(全角60文字)</param>
        /// <param name="details">目標内容</param>
        public void CreatePerpose(ref BaseFormset BS, string Namae, string details)
        {
           

            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            // intparent is passed as the attribute argument, so a new goal starts at 10.
            int intparent = 10;
            int intsubtreesortSID = 0;

            keywordstableMainrule(ref BS, Namae, details, intsubtreesortSID.ToString(), intparent);

            // 元にもどす
            BS.dataclear(targettable);
        }

        public void CreatePerposeWithk2kConnect(ref BaseFormset BS, string Namae, string details, int ParentSID)
        {
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            int intparent = 10;

            keywordstableMainrule(ref BS, Namae, details, "-1", intparent);

            // 元にもどす
            BS.dataclear(targettable);

            // An empty title was refused and no goal was added, so nothing is linked.
            if (Namae == "")
            {
                return;
            }

            // 新しいSIDによってリレーションテーブルを生成
            int newPerposeTableSID = -1;
            // The new goal's SID is taken as the table's largest SID, which holds only while the
            // goal just added has the highest SID.
            BS.datasetdrop(targettable, targettable);
            newPerposeTableSID = BS.MAXSID(targettable);

            rtablerule r2k = new rtablerule();
            r2k.k2kConnectCreate(ref BS, ParentSID, newPerposeTableSID);
            BS.dataclear("k2ktable");
        }


        // ビジネスルールはここに記述
        // 目標を全部終了とタスク全部一覧で終了のチェックは同じ属性にした方が良い。
        // 私的：それとmilstoneチェックを実施するための属性も。
        // よって属性は
        //【１０：そうじゃない】
        //【２０：milstone】
        //【３０：たすく一覧に入ってる】
        //【４０：全部終了】
        private void attributeChange(ref BaseFormset BS, int targetSID, int attribute)
        {
            CorePointCE.Search.sortRow row = new Search.sortRow();
           
            // When no row has that SID, nothing is changed and dataChange is not called.
            System.Data.DataRow[] rows = row.RowsortfromSID(ref BS.TAIMEIDS, "keywordstable",Convert.ToInt32(targetSID));
            if (rows.Length != 0)
            {
                rows[0]["attribute"] = attribute;
                BS.dataChange("keywordstable", "keywordstable");
           }
        }

        public void TaskListUpCompletefromPerpose(ref BaseFormset BS,int  PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 30);
        }
        
        public void MilestoneSetfromPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 20);
        }

        /// <summary>
        /// MileStonerule.Delete calls this before removing a milestone, putting the goal back to
        /// 10.
        /// </summary>
        public void MileStoneClearfromPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 10);
        }


        /// <summary>
        /// リスト画面からの目標（完了済みリスト表示用）
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="PerposeSID"></param>
        public void TaskAllCompleteOnPerpose(ref BaseFormset BS, int PerposeSID)
        {
            attributeChange(ref BS, PerposeSID, 40);
        }



        // 目標リスト抽出:SID's1009-1015
        // 選択肢決定後
        /// <summary>
        /// OPENキーワード画面用
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public string dvfilterPerposeAll(System.Data.DataSet ds)
        {
            // Example: goals at attribute 10, 20, 30 or 40 all pass, and rows with SID 1008 or
            // below never do.
            return "attribute >= 10 and SID > 1008";
        }
        public string dvfilterOpenPerposeListUpComplete(System.Data.DataSet ds)
        {
            // Only attributes 10 to 19 pass, so goals marked 20, 30 or 40 are left out.
            return "(attribute >= 10) and (20 > attribute) and SID > 1008";
        }
        public void OpenPerposeComplete(ref System.Data.DataSet ds,ref string filterstg)
        {
            // Writes the filter into filterstg instead of returning it; it keeps goals at
            // attribute 40 and above.
            filterstg = "(40 <= attribute) and SID > 1008";
        }
    }
}
