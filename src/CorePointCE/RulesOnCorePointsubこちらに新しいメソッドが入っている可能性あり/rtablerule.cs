/*
 * Adds and removes rows in link tables of the BS.TAIMEIDS dataset, each pairing a parent ID column
 * with a child ID column. Each ConnectCreate method sets the inherited targettable field and
 * builds the inherited dr from that table, then calls rtableMainrule. rtableMainrule picks the
 * column pair, skips a zero parent or an existing pair, and adds the row. The DeleteConnect
 * overloads delete rows matched by parent, by child or by both.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Data.Common;
using SeldaVex.SQLDataControlCE;
namespace CorePointCE.RulesOnCorePointsubこちらに新しいメソッドが入っている可能性あり
{
    /// <summary>
    /// rtableの処理に関しての定義
    /// </summary>
    public class rtablerule:CorePointCE.RulesOnCorePoint.defaultrules
    {
        public rtablerule()
        {}
        
        /// <summary>
        /// リレーションテーブルの内容を登録する
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="ParentSID"></param>
        /// <param name="childSID"></param>
        public  void rtableMainrule(ref BaseFormset BS,int ParentSID,int childSID)
        {
            // A ParentSID of 0 is refused with a dialog before any lookup, so nothing is added and
            // the caller's prepared dr is left unused.
            if(ParentSID==0)
            {
                DialogBoxOpen("登録エラー", "全件に対しては登録できません。");
                return;
            }
            string Parent = "";
            string child = "";
            //親テーブルと子テーブルが何かを定義している
            #region テーブルの定義
            if (targettable == "iktable")
            {
                Parent = "KID";//ParentID？
                child = "ISID";
            }
            else if (targettable == "k2ktable" || targettable == "p2ptable")
            {
                //テーブルが単価だったら
                Parent = "PID";
                child = "CID";
            }
            else if(targettable=="perposecntable")
            {
            	Parent = "KID";//ParentID？
                child = "PID";
            }
            #endregion

            //重複を消す
            DataRow[] DR = BS.TAIMEIDS.Tables[targettable].Select(Parent + " = " + ParentSID + " and " + child + " = " + childSID);
            // The filter is an exact pair match. For example, iktable with ParentSID 5 and
            // childSID 12 gives "KID = 5 and ISID = 12". Any hit returns early, so the same pair
            // is never stored twice and BS.dataChange is not called.
            if (DR.Length != 0)
                return;

            //引数を上記に定義した中の親テーブルと子テーブルに挿入
            dr[Parent] = ParentSID;
            dr[child] = childSID;

            // dr must come from NewRow on this same table. This is why each wrapper sets
            // targettable and dr before calling here.
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);

            BS.dataChange(targettable, targettable);
            BS.dataclear(targettable);
        }

        /// <summary>
        /// 品目構成表へ登録する
        /// 品目構成表は某プログラムにならい作成しています
        /// 理由としては生産の計数計算に必要だと思われる事を考慮し作成しました
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="ParentSID"></param>
        /// <param name="childSID"></param>
        public  void ikConnectCreate( ref BaseFormset BS, int ParentSID,int childSID)
        {
            targettable = "iktable";
            // targettable and dr are shared fields read by rtableMainrule, so they must be set in
            // this order before the call.
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            rtableMainrule(ref BS, ParentSID, childSID);
        }

        /// <summary>
        /// 単価用の明細表
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="ParentSID"></param>
        /// <param name="childSID"></param>
        public  void k2kConnectCreate( ref BaseFormset BS, int ParentSID, int childSID)
        {
            targettable = "k2ktable";
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            rtableMainrule(ref BS, ParentSID, childSID);
        }

        
        //取引単価明細
        public  void p2pConnectCreate( ref BaseFormset BS, int ParentSID, int childSID)
        {
            targettable = "p2ptable";
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            rtableMainrule(ref BS, ParentSID, childSID);
        }

        public  void perpoaecnConnectCreate( ref BaseFormset BS, int ParentSID, int childSID)
        {
            // For perposecntable, rtableMainrule uses KID as the parent column and PID as the
            // child column.
            targettable = "perposecntable";
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            rtableMainrule(ref BS, ParentSID, childSID);
        }

        public  void DeleteConnect(ref BaseFormset BS, string connecttable ,  int Parent )
        {
            string Child="";
            // Despite its name, Child holds the parent-side column: KID for iktable, PID for
            // k2ktable and p2ptable. So this overload deletes every link of one parent.
            if (connecttable == "iktable")
            {
                Child = "KID";
            }
            else if (connecttable == "k2ktable" || connecttable == "p2ptable")
            {
                Child = "PID";
            }

            // A zero Parent is ignored for iktable and k2ktable. For p2ptable the select still
            // runs with PID = 0.
            if (connecttable == "iktable" && Parent == 0)
                return;
            else if (connecttable == "k2ktable" && Parent == 0)
                return;

            DataRow[] DR = BS.TAIMEIDS.Tables[connecttable].Select(Child + " = " + Parent);

            // Each matched row is marked deleted. DR keeps its length, so the check below still
            // counts the matches and saves only when some were found.
            for (int i = 0, j = DR.Length; i < j; i++)
                DR[i].Delete();


            if (DR.Length != 0)
            {
                BS.dataChange(connecttable, connecttable);
                BS.dataclear(connecttable);
            }
        }

        /// <summary>
        /// Deletes every link of one child, matched on ISID for iktable or CID for k2ktable and
        /// p2ptable. Child is joined into the filter text as given, so it must be a valid filter
        /// value such as "12". Only k2ktable with "0" is skipped.
        /// </summary>
        public  void DeleteConnect( ref BaseFormset BS, string connecttable,string Child)
        {
            string table = "";
            if (connecttable == "iktable")
            {
                table = "ISID";
            }
            else if (connecttable == "k2ktable" || connecttable == "p2ptable")
            {
                table = "CID";
            }

            if (connecttable == "k2ktable" && Child == "0")
                return;

            DataRow[] DR = BS.TAIMEIDS.Tables[connecttable].Select(table + " = " + Child);

            for (int i = 0, j = DR.Length; i < j; i++)
                DR[i].Delete();


            if (DR.Length != 0)
            {
                BS.dataChange(connecttable, connecttable);
                BS.dataclear(connecttable);
            }
        }

        /// <summary>
        /// Deletes only rows pairing this Parent with this Child, using rtableMainrule's column
        /// pairs. Zero parents are skipped as in the parent-only overload.
        /// </summary>
        public void DeleteConnect(ref BaseFormset BS, string connecttable, int Parent,int Child)
        {
            #region テーブルの定義
            //親テーブルと子テーブルが何かを定義している
            string ParentS = "";
            string childS = "";
            if (connecttable == "iktable")
            {
                ParentS = "KID";
                childS = "ISID";
            }
            else if (connecttable == "k2ktable" || connecttable == "p2ptable")
            {
                //テーブルが単価だったら
                ParentS = "PID";
                childS = "CID";
            }
            #endregion

            if (connecttable == "iktable" && Parent == 0)
                return;
            else if (connecttable == "k2ktable" && Parent == 0)
                return;

            DataRow[] DR = BS.TAIMEIDS.Tables[connecttable].Select(ParentS + " = " + Parent + " and "+ childS + " = " + Child);

            for (int i = 0, j = DR.Length; i < j; i++)
                DR[i].Delete();


            if (DR.Length != 0)
            {
                BS.dataChange(connecttable, connecttable);
                BS.dataclear(connecttable);
            }
        }
    }
}
