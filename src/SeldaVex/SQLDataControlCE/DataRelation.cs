/*
 * Builds a SELECT whose rows are chosen by a comma-separated SID list and fills the result into
 * the TAIMEIDS DataSet of the BaseFormset passed in. datasetsql first clears the target DataTable.
 * It then picks a query shape by tablename and by whether targettable equals parenttable, and
 * passes the string to the CeConnection field. Three named tables take a plain SID IN filter on
 * targettable. Other tables are joined to the parent through a link table, connecttable, with
 * columns and join keys depending on the case.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

//データセットの設定
namespace SeldaVex.SQLDataControlCE
{
	public class DataRelation
	{
	  //メンバー変数

    //コネクション
		CeConnection objCon = new CeConnection();


    ///<summary>
    ///PIDの必要なテーブル表示時にSQLとして作成する
    ///</summary>
    public void datasetsql(ref BaseFormset BS, string tablename, string targettable, string parenttable, string connecttable, string sortSID)
    {

      /***************************************/
      //PIDと親PIDでSELECT文を作成する作成する

        //必ずデータセットをクリアしておく
        dataclear(ref BS, tablename);

        // An empty sortSID loads nothing, and the DataTable stays cleared.
        if (sortSID != "")
        {

              string queryStr;
              //Pickupsqlの場合
              if (tablename == "Pickupsql")
              {
                //KCNからのSQL作成
                queryStr = "SELECT * FROM " + targettable;

                // sortSID is inserted as it stands; for example "3,8" with targettable wishtable
                // gives WHERE (((wishtable.SID) IN (3,8))).
                queryStr += " WHERE (((" + targettable + ".SID) IN (" + sortSID + ")))";

                queryStr += " ORDER BY SID ASC";

              }
              else if(tablename == "k2ksql")
              {
                //KCNからのSQL作成
                queryStr = "SELECT * FROM " + targettable;

                queryStr += " WHERE (((" + targettable + ".SID) IN (" + sortSID + ")))";

                queryStr += " ORDER BY SID ASC";

              }
              else if (tablename == "p2psql")
              {
                //KCNからのSQL作成
                queryStr = "SELECT * FROM " + targettable;

                queryStr += " WHERE (((" + targettable + ".SID) IN (" + sortSID + ")))";

                queryStr += " ORDER BY SID ASC";

              }
              else if (targettable != parenttable)
              {
                // Target and parent differ, so the select list starts with SID, Namae, details and
                // cost of targettable, and the rest depends on the case below.
                queryStr = "SELECT " + targettable + ".SID, "
                             + targettable + ".Namae, "
                             + targettable + ".details, "
                             + targettable + ".cost, ";


                // This case is chosen by targettable, the next by tablename. Rows link as
                // parent.SID = connecttable.KID and targettable.SID = connecttable.ISID. Because
                // these are inner joins, a target linked to both parents in "3,8" appears twice.
                if (targettable == "ObjectCube")
                {
                    queryStr += targettable + ".mindlevel, "
                          + targettable + ".StatusP, "
                          + targettable + ".attribute, "
                          + connecttable + ".KID, ";
                
                    queryStr += targettable + ".memoryPNamae, "
                               + targettable + ".memoryPdetails, ";
                

                    queryStr += targettable + ".Createdate , "
                                + targettable + ".Updatedate , "
                                + targettable + ".Lookupdate, "
                                + targettable + ".Lookupcount";




                    queryStr += " FROM " + targettable + " INNER JOIN ("
                                + parenttable + " INNER JOIN "
                                + connecttable + " ON " + parenttable + ".SID=" + connecttable + ".KID) ON "
                                + targettable + ".SID=" + connecttable + ".ISID";

                    queryStr += " WHERE (((" + parenttable + ".SID) IN (" + sortSID + ")))";


                }
                else if(tablename == "pcnsql")
                {

                    // For pcnsql the link keys are PID for the parent and KID for the target, and
                    // only mindlevel and the link's KID are added besides the date columns.
                    queryStr += targettable + ".mindlevel, "
                                + connecttable + ".KID, ";




                    queryStr += targettable + ".Createdate , "
                                + targettable + ".Updatedate , "
                                + targettable + ".Lookupdate, "
                                + targettable + ".Lookupcount";




                    queryStr += " FROM " + targettable + " INNER JOIN ("
                                + parenttable + " INNER JOIN "
                                + connecttable + " ON " + parenttable + ".SID=" + connecttable + ".PID) ON "
                                + targettable + ".SID=" + connecttable + ".KID";

                    queryStr += " WHERE (((" + parenttable + ".SID) IN (" + sortSID + ")))";


                }
                else
                {


                    // Default case: the link's ISID matches the parent SID and its KID matches the
                    // target SID, the reverse of the ObjectCube case. KID is the last selected
                    // column.
                    queryStr += targettable + ".Createdate , "
                                + targettable + ".Updatedate , "
                                + targettable + ".Lookupdate, "
                                + targettable + ".Lookupcount, "
                                + connecttable + ".KID";



                    queryStr += " FROM " + targettable + " INNER JOIN ("
                                + parenttable + " INNER JOIN "
                                + connecttable + " ON " + parenttable + ".SID=" + connecttable + ".ISID) ON "
                                + targettable + ".SID=" + connecttable + ".KID";

                    queryStr += " WHERE (((" + parenttable + ".SID) IN (" + sortSID + ")))";


                }

              }
              else
              {
                // Target equals parent, so rows join only to connecttable, with targettable.SID
                // matched to CID and the filter on the link's PID. mindlevel is selected here in
                // place of details.
                queryStr = "SELECT " + targettable + ".SID,  "
                             + targettable + ".Namae, "
                             + targettable + ".mindlevel,  "
                             + targettable + ".cost,  "
                             + targettable + ".Createdate ,  "
                             + targettable + ".Updatedate ,  "
                             + targettable + ".Lookupdate,  "
                             + targettable + ".Lookupcount";



                queryStr += " FROM " + targettable + " INNER JOIN  "
                            + connecttable + " ON " + targettable + ".SID = " + connecttable + ".CID";

                queryStr += " WHERE (((" + connecttable + ".PID) IN (" + sortSID + ")))";


              }

            // Every branch above sets queryStr. Fill adds the rows to BS.TAIMEIDS under tablename.
            objCon.SelectSqlCeRows(ref BS.TAIMEIDS, queryStr, tablename);

        }

    }


		/// <summary>
		///指定したデータの削除
		/// </summary>
    public void dataclear(ref BaseFormset bs, string tablename)
    {
      // Same check as BaseFormset.dataclear, applied to the BaseFormset passed in.
      if (bs.TAIMEIDS.Tables[tablename]!=null)
      {

        bs.TAIMEIDS.Tables[tablename].Clear();

      }
    }

	}
}
