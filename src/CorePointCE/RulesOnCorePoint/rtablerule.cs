/*
 * Keeps link tables that pair a parent SID with a child SID: iktable, k2ktable, p2ptable and
 * perposecntable, each with its own column names. Each ConnectCreate method sets targettable and a
 * new row in dr before calling rtableMainrule, which picks the column pair for that table, skips a
 * pair already present, then adds the row and calls dataChange and dataclear. The DeleteConnect
 * overloads remove links matching a parent, a child, or both, and call dataChange only when
 * something was deleted.
 */
using SeldaVex.SQLDataControlCE;


namespace CorePointCE.RulesOnCorePoint
{
    public class rtablerule : defaultrules
    {
        public rtablerule()
        {
        }

        /// <summary>
        /// Depends on targettable and dr being set just before by one of the ConnectCreate methods;
        /// a parent SID of 0 shows an error and adds nothing.
        /// </summary>
        public void rtableMainrule(ref BaseFormset BS, int ParentSID, int childSID)
        {

            if (ParentSID == 0 )
            {
                // 注意を表示して終了。
                DialogBoxOpen("登録エラー", "全件に対しては登録できません。");
                return;
            }

            // 鍵穴の名前が統一されていないので何とかしなければならないのか・・・
            // 鍵穴はPIDに変更。
            // これは嘘で鍵穴はKIDまたはPIDになる流石に3パターンよりはマシ。ISIDよりマシ。

            // いったん初期化してます。

            // 家門と持参金の関係性の個数は0には、KIDは入りません
            // ISIDは０になります。

            string KID = "";
            // Column pairs: iktable uses KID and ISID, k2ktable and p2ptable use PID and CID, and
            // perposecntable uses KID and PID.
            string ISID = "";
            if (targettable == "iktable")
            {
                KID = "KID";
                ISID = "ISID";
            }

            else if (targettable == "k2ktable" || targettable == "p2ptable")
            {
                KID = "PID";
                ISID = "CID";
            }
            else if (targettable == "perposecntable")
            {
                KID = "KID";
                ISID = "PID";
            }

            System.Data.DataRow[] reRow;
            // Example: k2ktable with parent 5 and child 12 gives the filter "PID = 5 and CID =
            // 12".
            reRow =BS.TAIMEIDS.Tables[targettable].Select(KID + " = "+ ParentSID +" and "+ ISID + " = " + childSID);

            // A pair already in the table is not added twice; the row in dr is then left unadded.
            if (reRow.Length != 0)
            {
                return;
            }

            // メイン処理                      
            
            dr[KID] = ParentSID;
            dr[ISID] = childSID;
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);

            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
        }

        /// <summary>
        /// targettable must be set before NewRow, since dr has to come from the same table that
        /// rtableMainrule adds it to.
        /// </summary>
        public void ikConnectCreate(ref BaseFormset BS, int ParentSID, int childSID)
        {
            // 依存関係に注意してください
            targettable = "iktable";
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();

            // コネクト作成メソッド
            rtableMainrule(ref BS, ParentSID, childSID);

        }

        public void k2kConnectCreate(ref BaseFormset BS, int ParentSID, int childSID)
        {
            // 依存関係に注意してください
            targettable = "k2ktable";
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
                
            // コネクト作成メソッド
            rtableMainrule(ref BS, ParentSID, childSID);

        }

        public void p2pConnectCreate(ref BaseFormset BS, int ParentSID, int childSID)
        {
            // 依存関係に注意してください
            targettable = "p2ptable";
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();

            // コネクト作成メソッド
            rtableMainrule(ref BS, ParentSID, childSID);
        }

        public void perpoaecnConnectCreate(ref BaseFormset BS, int ParentSID, int childSID)
        {
            // 依存関係に注意してください
            targettable = "perposecntable";
            // 新規行追加
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();

            // コネクト作成メソッド
            rtableMainrule(ref BS, ParentSID, childSID);
        }

        /// <summary>
        /// Removes every link whose parent column equals Parent; iktable uses KID, and k2ktable and
        /// p2ptable use PID.
        /// </summary>
        public void DeleteConnect(ref BaseFormset BS, string connecttable, int Parent)
        {
            // kから書いてます。

            string PID = "";

            if (connecttable == "iktable")
            {
                PID = "KID";
            }
            else if (connecttable == "k2ktable" || connecttable == "p2ptable")
            {
                PID = "PID";
            }

            // 持参金削除で家門が０になったときはそのままkeywordsで物理削除
            // 家門を表示するときや、どこかに表示される時は
            // keywordTBの内容がつれるはず。表示のときは家門が０になることはない表示。
            if (connecttable == "iktable" && Parent == 0)
            {
                return;
            }
            // rule側では物理削除せず、表示削除。
            if (connecttable == "k2ktable" && Parent == 0)
            {
                return;
            }
            System.Data.DataRow[] deleteRows;
            deleteRows = BS.TAIMEIDS.Tables[connecttable].Select(PID + " = " + Parent);

            // The loop walks the array Select returned, which stays fixed while rows are deleted
            // from the table; Delete marks rows as deleted, or removes them outright if they were
            // only added.
            for (int i = deleteRows.Length, j = 0; j < i; j++)
            {
                deleteRows[j].Delete();
            }
            // With no match, nothing is saved or cleared.
            if (deleteRows.Length != 0)
            {
                BS.dataChange(connecttable, connecttable);
                BS.dataclear(connecttable);
            }
        }

        /// <summary>
        /// Child is placed into the filter as it is; for example "12" on p2ptable gives "CID = 12".
        /// Only k2ktable skips a child of "0".
        /// </summary>
        public void DeleteConnect(ref BaseFormset BS, string connecttable, string Child)
        {
            string ISID = "";

            if (connecttable == "iktable")
            {
                ISID = "ISID";
            }
            else if (connecttable == "k2ktable" || connecttable == "p2ptable")
            {
                ISID = "CID";
            }

            // 持参金削除で家門が０になったときはそのままkeywordsで物理削除
            // 家門を表示するときや、どこかに表示される時は
            // keywordTBの内容がつれるはず。表示のときは家門が０になることはない予定。
            if (connecttable == "k2ktable" && Child == "0")
            {
                return;
            }
            System.Data.DataRow[] deleteRows = BS.TAIMEIDS.Tables[connecttable].Select(ISID + " = "+ Child);

            for (int i = deleteRows.Length, j = 0; j < i; j++)
            {
                deleteRows[j].Delete();
            }
            if (deleteRows.Length != 0)
            {
                BS.dataChange(connecttable, connecttable);
                BS.dataclear(connecttable);
            }
        }

        /// <summary>
        /// Removes only the links holding both this parent and this child, with the same
        /// zero-parent skips as the parent-only overload.
        /// </summary>
        public void DeleteConnect(ref BaseFormset BS, string connecttable, int Parent, int Child)
        {
            // kから書いてます。

            string PID = "";
            string ISID ="";

            if (connecttable == "iktable")
            {
                PID = "KID";
                ISID = "ISID";
            }
            else if (connecttable == "k2ktable" || connecttable == "p2ptable")
            {
                PID = "PID";
                ISID = "CID";
            }

            // 持参金削除で家門が０になったときはそのままkeywordsで物理削除
            // 家門を表示するときや、どこかに表示される時は
            // keywordTBの内容がつれるはず。表示のときは家門が０になることはない表示。
            if (connecttable == "iktable" && Parent == 0)
            {
                return;
            }
                // rule側では物理削除せず、表示削除。
            if (connecttable == "k2ktable" && Parent == 0)
            {
                return;
            }
            System.Data.DataRow[] deleteRows;
            deleteRows = BS.TAIMEIDS.Tables[connecttable].Select(PID + " = " + Parent + " and " + ISID + " = " + Child);

            for (int i = deleteRows.Length, j = 0; j < i; j++)
            {
                deleteRows[j].Delete();
            }
            if (deleteRows.Length != 0)
            {
                BS.dataChange(connecttable, connecttable);
                BS.dataclear(connecttable);
            }
        }
    }
}
