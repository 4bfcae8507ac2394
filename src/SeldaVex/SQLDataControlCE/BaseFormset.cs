/*
 * Keeps one shared DataSet, TAIMEIDS, as the in-memory copy of tables from the local SQL Server CE
 * database, and offers methods that load, count, query and write back those tables. Each load
 * method first clears the named DataTable, then builds a SELECT string and hands it to a fresh
 * CeConnection, whose adapter fills the table. Writes either run a ready-made SQL statement or
 * push the DataTable's pending row changes through dataChange. Most read helpers assume the table
 * was loaded earlier and index it by name. BaseFormsetDV adds a DataView over one loaded table and
 * methods that store single settings through fixed UPDATE statements.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeldaVex.SQLDataControlCE
{
  ///<summary>
  ///データセットの設定
  /// </summary>
  public class BaseFormset
  {

    /// <summary>
    /// Shared by every method here and by DataRelation, which fills it too. Tables are added by
    /// name when first filled and kept afterwards; a reload clears only their rows.
    /// </summary>
    public DataSet TAIMEIDS = new System.Data.DataSet();

    /// <summary>
    /// dialogbox出力
    /// </summary>
    public void DialogBoxOpen(string title, string details)
    {
        DialogResult Sydatro;
        MessageBoxButtons Taimeibtn = MessageBoxButtons.OK;

        // Shows a modal box with an exclamation icon and one OK button, so the calling code waits
        // until the user closes it.
        Sydatro = MessageBox.Show(
                                        details,//"表示するメッセージ",
                                        title, //"表題",
                                        Taimeibtn,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// ObjectCube処理対象、処理した項目の取得＿つまり見えている項目
    /// </summary>
    public int ObjectAllCount
    {

      //readonly
        get
        {
          // Counts every row in ObjectCube, whatever its state. Throws if ObjectCube has not yet
          // been loaded into TAIMEIDS.
          return TAIMEIDS.Tables["ObjectCube"].Rows.Count;
        }
    }

    /// <summary>
    /// 未完了タスクの抽出
    /// </summary>
    /// <returns></returns>
    public int ObjectNotCompleteTask
    {
        get
        {
          DataView DV = new DataView();

          DV.Table = TAIMEIDS.Tables["ObjectCube"];

          // StatusP <> 100 alone would drop rows whose StatusP is null, because a comparison with
          // null is not true, so the Is Null clause keeps them. Example: StatusP values 100, 40
          // and null give a count of 2.
          DV.RowFilter = "StatusP <> 100 or StatusP Is Null";


          // DataView.Count counts only rows that pass the filter, using the default state filter
          // of current rows, so rows marked deleted are left out.
          return DV.Count;
        }
    }

    /// <summary>
    /// DBが持っているメモリ上のUserlevel数値
    /// </summary>
    /// <returns></returns>
    public int UserLevelID
    {
        // Both getter and setter use row 0 of Statustable, which must exist. The setter changes
        // that row in memory and then calls dataChange, which sends every pending change in
        // Statustable to the database, not only this value.
        get
        {
          // A DBNull value becomes an empty string through ToString, so 0 is returned instead of a
          // failed cast. The other branch casts directly, so the column must hold a boxed int.
          if (TAIMEIDS.Tables["Statustable"].Rows[0]["UserLevel"].ToString() != "")
            return (int)TAIMEIDS.Tables["Statustable"].Rows[0]["UserLevel"];
          else
            return 0;
        }

        //読み書き
        set
        {
            //メモリの更新
            TAIMEIDS.Tables["Statustable"].Rows[0]["UserLevel"] = value;

            //DBの更新
            dataChange("Statustable", "Statustable");

        }
    }

    ///<summary>
    ///指定したスキーマのDBへのINSERT文＿ポイントID
    ///＿基本はSKIDが対象
    ///</summary>

    //*******************************//
    //　DB新規書き込み処理を行う関数　//
    //*******************************//
    public void InsertSQL2(string querystr)
    {
      // A new CeConnection is needed for each call, because each of its methods disposes its
      // connection when it finishes.
      CeConnection objCon = new CeConnection();

      // Runs querystr as a non-query. CeConnection catches any error itself and reports it with a
      // dialog.
      objCon.InsertSQL2(querystr);

      objCon = null;
    }
    /// <summary>
    /// Same steps as InsertSQL2 but through CeConnection.InsertSQL, which also reports errors with
    /// a dialog; targettable is passed through unchanged.
    /// </summary>
    public void InsertSQL(string targettable, string querystr)
    {
      CeConnection objCon = new CeConnection();

      objCon.InsertSQL(targettable, querystr);

      objCon = null;
    }

    /// <summary>
    /// Runs querystr with ExecuteScalar and puts the first column of the first row into CreateSID
    /// as text. CreateSID ends as "0" when the query returns no row and "-1" when an exception
    /// escapes CeConnection. It keeps the caller's value when CeConnection catches the error itself
    /// or querystr is null.
    /// </summary>
    public void InsertSQLresSID(ref string CreateSID, string targettable, string querystr)
    {

        CeConnection objCon;
        try
        {
             objCon = new CeConnection();
            //レプリケーショントラッキングエラーで＿同時アクセス発生時にエラーを修正
            //Database のローカル バージョンとサーバー バージョンが異なっていることが原因

            objCon.InsertSQLresSID(ref CreateSID, targettable, querystr);
        }
        catch
        {
            DialogBoxOpen("同時アクセスエラー", "ActiveSync中は書き込みに失敗することがあります");
            CreateSID = "-1";
        }
        finally
        {
          objCon = null;
        }



    }


    //*******************************//
    //　DBからのデータセット作成を行う関数　//
    //*******************************//

    ///<summary>
    ///指定したDBからのデータセット作成＿SQLクエリ用
    ///</summary>
    /// <param name="tablename">データセット名の定義</param>
    /// <param name="orderby">ソートのオペレーター</param>
    /// 
    public void datasetfromSQquery(string tablename, string querySqlstr, string orderby)
    {


      // Clearing first keeps Fill from adding the new result to rows left from an earlier load of
      // the same table.
      dataclear(tablename);


      string queryStr;

      queryStr = querySqlstr;

      // orderby is appended with no separator, so it must start with a space, for example " ORDER
      // BY SID ASC". An empty string leaves the row order to the database.
      queryStr += orderby;

      CeConnection objCon = new CeConnection();

      // Fill creates the DataTable named tablename in TAIMEIDS if it is not there yet. On error
      // CeConnection shows a dialog and the table stays cleared.
      objCon.SelectSqlCeRows(ref TAIMEIDS, queryStr, tablename);

      //オブジェクトの開放
      objCon = null;
    }



    ///<summary>
    /// SQL文から指定したDBからのデータセット作成
    ///</summary>
    /// <param name="tablename">データセット名の定義</param>
    /// <param name="targettable">DB名の定義</param>
    /// <param name="strDbSelect">検出文字</param>
    /// 
    public void datasetdropSQL文から(string tablename, string targettable, string strDbSelect)
    {
      dataclear(tablename);

        CeConnection objCon = new CeConnection();


      // strDbSelect is run exactly as given, with no ordering added.
      objCon.SelectSqlCeRows(ref TAIMEIDS, strDbSelect, tablename);

      //オブジェクトの開放
      objCon = null;
    }

    ///<summary>
    ///指定したDBからのデータセット作成
    ///</summary>
    /// <param name="tablename">データセット名の定義</param>
    /// <param name="targettable">DB名の定義</param>
    /// 
    public void datasetdrop(string tablename, string targettable)
    {


      dataclear(tablename);


      string queryStr;

      queryStr = "SELECT * FROM " + targettable;

      // Ordering by SID ascending puts the highest SID in the last row, and MAXSID depends on
      // that.
      queryStr += " ORDER BY SID ASC";

      CeConnection objCon = new CeConnection();

      objCon.SelectSqlCeRows(ref TAIMEIDS, queryStr, tablename);

      //オブジェクトの開放
      objCon = null;
    }
    /// <summary>
    /// 指定したDBからのデータセット作成
    /// </summary>
    /// <param name="tablename"></param>
    /// <param name="targettable">DB名の定義</param>
    public void datasetdropWM(string tablename, string targettable)
    {
      dataclear(tablename);

      string queryStr;

      // Same query and steps as datasetdrop. datasetdropDV calls this one before binding the view.
      queryStr = "SELECT * FROM " + targettable;

      queryStr += " ORDER BY SID ASC";

      CeConnection objCon = new CeConnection();

      objCon.SelectSqlCeRows(ref TAIMEIDS, queryStr, tablename);

      //オブジェクトの開放
      objCon = null;
    }


    /// <summary>
    /// 指定したDBからのデータセット作成
    /// </summary>
    /// <param name="tablename"></param>
    /// <param name="targettable"></param>
    /// <param name="TagSID"></param>
    public void drop1(string tablename, string targettable, int TagSID)
    {
      dataclear(tablename);

      string  queryStr;

      // Example: targettable wishtable and TagSID 5 give SELECT * FROM wishtable WHERE (SID = 5 ),
      // so the table holds only rows with that SID.
      queryStr = "SELECT * FROM " + targettable + " WHERE (SID = " + TagSID + " )";

      CeConnection objCon = new CeConnection();

      objCon.SelectSqlCeRows(ref TAIMEIDS, queryStr, tablename);

      //オブジェクトの開放
      objCon = null;
    }

    ///<summary>
    ///指定したDBからのデータセット作成ParentCube用
    ///</summary>
    /// <param name="tablename">データセット名の定義</param>
    /// <param name="targettable">DB名の定義</param>
    /// 
    public void datasetdropCustom(string tablename, string targettable, string sortstr)
    {


      dataclear(tablename);


      string queryStr;

      queryStr = "SELECT * FROM " + targettable;
      // sortstr follows the table name directly, so it must begin with a space. Because the string
      // is added as it stands, it may hold a WHERE clause as well as an ORDER BY.
      queryStr += sortstr;

      CeConnection objCon = new CeConnection();

      objCon.SelectSqlCeRows(ref TAIMEIDS, queryStr, tablename);

      //オブジェクトの開放
      objCon = null;
    }

    ///<summary>
    ///data各種
    /// </summary>
    public void DSDrop4CorePointWish()
    {


        //***************CorePoint用***************//
        //answertable
        if (TAIMEIDS.Tables["answertable"] == null || TAIMEIDS.Tables["answertable"].Rows.Count == 0)
        {
            // Each of the eight tables is loaded only when it is missing or has no rows. A table
            // that already holds rows is not refreshed here; call datasetdrop directly to reload
            // it.
            datasetdrop("answertable", "answertable");
        }

        //cp2cptable
        if (TAIMEIDS.Tables["cp2cptable"] == null || TAIMEIDS.Tables["cp2cptable"].Rows.Count == 0)
        {
            datasetdrop("cp2cptable", "cp2cptable");
        }

        //Userstable
        if (TAIMEIDS.Tables["Userstable"] == null || TAIMEIDS.Tables["Userstable"].Rows.Count == 0)
        {
            datasetdrop("Userstable", "Userstable");
        }

        //Usr2wshtable
        if (TAIMEIDS.Tables["Usr2wshtable"] == null || TAIMEIDS.Tables["Usr2wshtable"].Rows.Count == 0)
        {
            datasetdrop("Usr2wshtable", "Usr2wshtable");
        }

        //w2wptable
        if (TAIMEIDS.Tables["w2wptable"] == null || TAIMEIDS.Tables["w2wptable"].Rows.Count == 0)
        {
            datasetdrop("w2wptable", "w2wptable");
        }

        //wishparenttable
        if (TAIMEIDS.Tables["wishparenttable"] == null || TAIMEIDS.Tables["wishparenttable"].Rows.Count == 0)
        {
            datasetdrop("wishparenttable", "wishparenttable");
        }

        //wishtable
        if (TAIMEIDS.Tables["wishtable"] == null || TAIMEIDS.Tables["wishtable"].Rows.Count == 0)
        {
            datasetdrop("wishtable", "wishtable");
        }

        //wsh2atable
        if (TAIMEIDS.Tables["wsh2atable"] == null || TAIMEIDS.Tables["wsh2atable"].Rows.Count == 0)
        {
            datasetdrop("wsh2atable", "wsh2atable");
        }

    }


    /// <summary>
    ///指定したtableのSID間の中で最大値を取得
    /// </summary>
    /// <param name="tablename"></param>
    /// <returns></returns>
    public int MAXSID(string tablename)
    {
        // Precondition: the table must already be in TAIMEIDS, or indexing it throws. An empty
        // table gives 0.
        if (TAIMEIDS.Tables[tablename].Rows.Count != 0)
        {
            int LastRow = TAIMEIDS.Tables[tablename].Rows.Count;
            LastRow--;

            // Takes the SID of the last row, which is the largest only when rows are in ascending
            // SID order, as datasetdrop loads them. Example: SIDs 3, 7 and 12 give 12.
            return Convert.ToInt32(TAIMEIDS.Tables[tablename].Rows[LastRow]["SID"].ToString());
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    ///指定したデータの削除
    /// </summary>
    /// <param name="tablename"></param>
    public void dataclear(string tablename)
    {
        // A table not yet in TAIMEIDS is skipped, so calling this before the first load does
        // nothing.
        if (TAIMEIDS.Tables[tablename] != null)
        {
            // Clear removes the rows but keeps the columns, so a later Fill reuses the same
            // schema.
            TAIMEIDS.Tables[tablename].Clear();
        }

    }

    ///<summary>
    ///指定したdateの後に時刻表示を追加する
    ///通常のデータセットと日付のみのデータセットの両方を必ず更新するように
    ///iniで定義した値を入力する
    /// </summary>
    /// 
    public void DataChangeUpdatedatePlus(string tablename, DataRow row)
    {
      // DateTime.Now is the device's local time.
      row["Updatedate"] = DateTime.Now;
      // Every pending change in the table is written, not only this row, because dataChange passes
      // the whole table to the adapter.
      dataChange(tablename, tablename);
    }

    ///<summary>
    ///SIDの指定したDBに対して出力する
    ///row SIDの指定したものを渡す
    /// </summary>
    /// 
    public void dataChange(string tablename, string targettable)
    {

        CeConnection objCon = new CeConnection();
        string queryStr;

        // The SELECT * query lets the command builder in UpdateSqlCeRows derive INSERT, UPDATE and
        // DELETE statements for targettable. tablename names the DataTable in TAIMEIDS whose
        // added, changed and deleted rows are sent.
        queryStr = "SELECT * FROM " + targettable;

        objCon.UpdateSqlCeRows(ref TAIMEIDS, queryStr, tablename);
    }

  }


  //********************************data pick*************************//
  //　dvをメモリ上で選別するための関数　//
  //********************************data pick*************************//

  ///<summary>
  ///データセットの設定
  /// </summary>
  public class BaseFormsetDV : BaseFormset
  {
    /// <summary>
    /// Only builds the UPDATE strings used by the DBUpdate methods below; it holds no state.
    /// </summary>
    private settingSQL settingtableSQL = new settingSQL();


    //DVでメモリ上で探索するデータ形式
    public DataView TAIMEIDV = new System.Data.DataView();
    /// <summary>
    /// dvfilter and dvSort reach TAIMEIDV only when Dvset runs. Changing them later has no effect
    /// until Dvset is called again.
    /// </summary>
    public string dvfilter = "";
    public string dvSort = "";

    /// <summary>
    /// 表示順の変更
    /// </summary>
    public void sort順DBUpdate(int i)
    {
        string queryStr;

        queryStr = settingtableSQL.sort順更新(i);

        // Each DBUpdate method follows this pattern: settingSQL turns i into an UPDATE on
        // settingtable, and InsertSQL2 runs it at once. A copy of settingtable already loaded in
        // TAIMEIDS does not show the change until it is reloaded.
        InsertSQL2(queryStr);

    }

      public void finfoDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.finfo(i);
          InsertSQL2(queryStr);
      }


      public void ftaskDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.ftask(i);
          InsertSQL2(queryStr);
      }


      public void fzettaiDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.fzettai(i);
          InsertSQL2(queryStr);
      }

      public void fenjoyDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.fenjoy(i);
          InsertSQL2(queryStr);
      }

      public void fperiodDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.fperiod(i);
          InsertSQL2(queryStr);
      }


      public void fcompleteDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.fcomplete(i);
          InsertSQL2(queryStr);
      }


      /// <summary>
      /// Goes through settingSQL.fhoryu, so any non-zero i stores 1.
      /// </summary>
      public void fhoryueDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.fhoryu(i);


          InsertSQL2(queryStr);
      }


      /// <summary>
      /// Goes through settingSQL.vdetail, so any non-zero i stores 1.
      /// </summary>
      public void vdetailDBUpdate(int i)
      {
          string queryStr;

          queryStr = settingtableSQL.vdetail(i);


          InsertSQL2(queryStr);
      }

      /// <summary>
      /// dvの設定
      /// </summary>
      public void Dvset(string tablename)
      {
          // Detaching first means a missing table leaves the view with no table, rather than still
          // showing the previous one.
          TAIMEIDV.Table = null;

          //テーブルからdvへの情報入力
          if (TAIMEIDS.Tables[tablename] != null)
          {
              TAIMEIDV.Table = TAIMEIDS.Tables[tablename];
              // dvfilter uses DataColumn expression syntax, like the StatusP filter above. Empty
              // strings for the filter and the sort show all rows in table order.
              TAIMEIDV.RowFilter = dvfilter;
              TAIMEIDV.Sort = dvSort;
          }
      }

      ///<summary>
      ///データセットの設定
      /// </summary>
      /// <param name="tablename">データセット名の定義</param>
      /// <param name="targettable">データベース名の定義</param>
      public void datasetdropDV(string tablename, string targettable)
      {
          // The order matters: on a first load the table exists only after the fill, so calling
          // Dvset first would leave the view unbound.
          datasetdropWM(tablename, targettable);
          Dvset(tablename);
      }

      /// <summary>
      /// Each statement sets one column of the settingtable row whose SID is 1000.
      /// </summary>
      public class settingSQL
      {

          /// <summary>
          /// 表示順の更新
          ///sort順の更新
          /// </summary>
          public string sort順更新(int i)
          {
              // i is inserted as its decimal text, for example 3 gives "set sort =3".
              return "Update settingtable set sort =" + i + " where SID = 1000";
          }

          public string finfo(int i)
          {
              return "Update settingtable set finfo =" + i + " where SID = 1000";
          }

          public string ftask(int i)
          {
              return "Update settingtable set ftask =" + i + " where SID = 1000";
          }

          public string fzettai(int i)
          {
              return "Update settingtable set fzettai  =" + i + " where SID = 1000";
          }

          public string fenjoy(int i)
          {
              return "Update settingtable set fenjoy   =" + i + " where SID = 1000";
          }

          public string fperiod(int i)
          {
              // Any non-zero i, negatives included, stores 1; only 0 stores 0.
              if (i == 0)
              {
                  return "Update settingtable set fperiod = 0 where SID = 1000";
              }
              else
              {
                  return "Update settingtable set fperiod = 1 where SID = 1000";
              }
          }

          public string vdetail(int i)
          {
              if (i == 0)
              {
                  return "Update settingtable set vdetail = 0 where SID = 1000";
              }
              else
              {
                  return "Update settingtable set vdetail = 1 where SID = 1000";
              }
          }

          /// <summary>
          /// 0 and 1 are stored as given; any other value, for example 7 or -1, stores 2.
          /// </summary>
          public string fcomplete(int i)
          {
              if (i == 0)
              {
                  return "Update settingtable set fcomplete = 0 where SID = 1000";
              }
              else if (i == 1)
              {
                  return "Update settingtable set fcomplete = 1 where SID = 1000";

              }
              
              return "Update settingtable set fcomplete = 2 where SID = 1000";
          }

          public string fhoryu(int i)
          {
              if (i == 0)
              {
                  return "Update settingtable set fhoryu = 0 where SID = 1000";
              }
              else
              {
                  return "Update settingtable set fhoryu = 1 where SID = 1000";
              }
          }
      }


  }

}
