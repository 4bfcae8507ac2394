/*
 * Wraps a SQL Server CE connection to a database file under \My Documents and runs single
 * statements, DataAdapter fills and updates over it. Each method opens the connection, does one
 * piece of work, then closes and disposes it in finally, so an instance serves one call and
 * callers create a new one each time. Errors are caught inside, reported with a modal dialog and
 * not rethrown. InsertSQL2 also returns whether the write worked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace SeldaVex.SQLDataControlCE
{
  public class CeConnection
  {
    //フィールド
    SqlCeConnection myConn;

    public CeConnection()
    {
        String connectionString = "Data Source =\\My Documents\\CorePoint.sdf; LCID=1041; Password = YOUR_DB_PASSWORD; Encrypt = TRUE;";

        myConn = new SqlCeConnection(connectionString);

    }

    /// <summary>
    /// dialogbox出力
    /// </summary>
    public void DialogBoxOpen(string title, string details)
    {
        DialogResult Sydatro;
        MessageBoxButtons Taimeibtn = MessageBoxButtons.OK;

        Sydatro = MessageBox.Show(details,          //"表示するメッセージ",
                                        title, //"表題",
                                        Taimeibtn,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);

    }


    /// <summary>
    /// 数値の書き込み専用
    /// すでにDBが明確に定義させているが、数値だけ変数で書き込む必要がある時
    /// </summary>
    /// <param name="quertstr"></param>
    public bool InsertSQL2(string quertstr)
    {
        // Starts true and becomes false only in the catch, so the result tells whether Open or
        // ExecuteNonQuery threw.
        bool DBWriteChk = true;

        SqlCeCommand Com = new SqlCeCommand();
        Com.Connection = myConn;
        Com.CommandText = quertstr;


        SqlCeDataAdapter da = new SqlCeDataAdapter();
        da.InsertCommand = new SqlCeCommand(quertstr, myConn);

        try
        {
            myConn.Open();
            da.InsertCommand = Com;
            Com.ExecuteNonQuery();
        }
        catch
        {
            DialogBoxOpen("同時アクセスエラー", "ActiveSync中は書き込みに失敗することがあります");
            DBWriteChk = false;
        }
        finally
        {
            // Close and Dispose run whether the command worked or not, which leaves myConn
            // unusable for any later call on this instance.
            myConn.Close();
            Com = null;
            myConn.Dispose();
        }

        return DBWriteChk;
    }
    /// <summary>
    /// 指定したschemaのDBへのINSERT文＿ポイントID
    /// ＿基本はSKIDが対象
    /// </summary>
    public void InsertSQL(string targettable, string quertstr)
    {
        SqlCeCommand Com = new SqlCeCommand();

        try
        {
          Com.Connection = myConn;
          Com.CommandText = quertstr;

          SqlCeDataAdapter da = new SqlCeDataAdapter();

          da.InsertCommand = new SqlCeCommand(quertstr, myConn);
          myConn.Open();

          da.InsertCommand = Com;
          Com.ExecuteNonQuery();

        }
        catch
        {
            DialogBoxOpen("同時アクセスエラー", "ActiveSync中は書き込みに失敗することがあります");

        }
        finally
        {
          myConn.Close();
          Com = null;
          myConn.Dispose();
        }

    }


    //*******************************//
    //    DBからのINSERT文          //
    //*******************************//
    ///<summary>
    ///
    ///指定したschemaのDBへのINSERT文＿ポイントID
    ///＿基本はSKIDが対象
    ///</summary>
    /// 
    public void InsertSQLresSID(ref string CreateSID, string targettable, string quertstr)
    {

      // A null query does nothing, and CreateSID keeps the caller's value.
      if (quertstr != null)
      {
          SqlCeCommand Com = new SqlCeCommand();

          try
          {
            Com.Connection = myConn;
            Com.CommandText = quertstr;

            myConn.Open();

            // ExecuteScalar returns the first column of the first row, or null when there is no
            // row; the null case becomes "0".
            object objRet = Com.ExecuteScalar();

            if (objRet != null)
            {
              // SIDの値を取得
              CreateSID = objRet.ToString();
            }
            else
            {
              CreateSID = "0";
            }

          }
          catch
          {
              // CreateSID is not set on error, so the caller keeps its own value.
              DialogBoxOpen("同時アクセスエラー", "ActiveSync中は書き込みに失敗することがあります");

          }
          finally
          {
            myConn.Close();
            myConn.Dispose();
            Com.Dispose();
            myConn.Dispose();
          }
      }
    }

    ///<summary>
    ///データセットの作成
    ///</summary>
    /// 
    public void SelectSqlCeRows(ref System.Data.DataSet ds, string mySelectQuery, string myTableName)
    {
      SqlCeDataAdapter myDataAdapter = new SqlCeDataAdapter();
      myDataAdapter.SelectCommand = new SqlCeCommand(mySelectQuery, myConn);

      SqlCeCommandBuilder myCommandBuilder = new SqlCeCommandBuilder(myDataAdapter);
      try
      {

        myConn.Open();

        // Fill adds the result to the table named myTableName in ds, creating it with columns from
        // the query if it does not exist.
        myDataAdapter.Fill(ds, myTableName);

      }
      catch
      {
          DialogBoxOpen("同時アクセスエラー", "ActiveSync中は書き込みに失敗することがあります");

      }
      finally
      {
        myConn.Close();
        myConn.Dispose();
      }
    }

    ///<summary>
    ///データセツトを更新
    ///</summary>
    /// 
    public void UpdateSqlCeRows(ref DataSet ds, string mySelectQuery, string myTableName)
    {
      SqlCeDataAdapter myDataAdapter = new SqlCeDataAdapter();
      myDataAdapter.SelectCommand = new SqlCeCommand(mySelectQuery, myConn);

      // The builder derives INSERT, UPDATE and DELETE commands from the SELECT, and the adapter
      // needs them to write rows back.
      SqlCeCommandBuilder myCommandBuilder = new SqlCeCommandBuilder(myDataAdapter);
      try
      {

        myConn.Open();

        // Update sends each added, changed or deleted row of the table and marks sent rows
        // unchanged. A failing row throws and stops the update, but rows sent before it stay
        // written.
        myDataAdapter.Update(ds, myTableName);

      }
      catch
      {
          DialogBoxOpen("DBアクセスエラー", "書き込みできなかった部分があります。ActiveSync中などは書き込みに失敗することがあります");

      }
      finally
      {
        myConn.Close();
        myConn.Dispose();
      }


    }
  }
}
