/*
 * Runs statements and fills against a SQL Server database whose connection string is read from the
 * application configuration. It follows the same per-call pattern as CeConnection: open, run one
 * command, then close and dispose, so an instance serves one call. Unlike CeConnection, InsertSQL
 * and SelectSqlDBRows do not catch errors, so exceptions reach the caller. Only InsertSQLresSID
 * catches errors and shows a dialog.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeldaVex.SQLDataControlCE
{
    public class DBConnection
    {
        //フィールド
        SqlConnection myConn;

        /// <summary>
        /// Throws if the entry is missing, because the indexer then returns null.
        /// </summary>
        public DBConnection()
        {
            // The server is named in the using program's configuration file, in its
            // connectionStrings entry "DBConnection".
            myConn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["DBConnection"].ConnectionString);
        }

        
        /// <summary>
        /// 指定したschemaのDBへのINSERT文＿ポイントID
        /// ＿基本はSKIDが対象
        /// </summary>
        public void InsertSQL(string targettable, string quertstr)
        {
            SqlCommand com = new SqlCommand();
            com.Connection = myConn;
            com.CommandText = quertstr;


            SqlDataAdapter da = new SqlDataAdapter();
            da.InsertCommand = new SqlCommand(quertstr, myConn);

            try
            {
                // Close runs only when the command succeeds. After an exception the finally block
                // still disposes the connection.
                myConn.Open();
                da.InsertCommand = com;
                com.ExecuteNonQuery();
                myConn.Close();
            }
            finally
            {
                com = null;
                myConn.Dispose();
            }
        }


        /// <summary>
        /// 指定したschemaのDBへのINSERT文＿ポイントID
        /// ＿基本はSKIDが対象
        /// </summary>
        public void InsertSQLresSID(ref string CreateSID, string targettable, string quertstr)
        {

            //テーブル内のid値取得
            string query;

            // Reset first, so after an error or a null query the caller sees an empty string, not
            // its old value.
            CreateSID = "";

            if (quertstr != null)
            {
                try
                {
                    query = quertstr;

                    SqlCommand com = new SqlCommand();
                    com.Connection = myConn;
                    com.CommandText = query;

                    myConn.Open();

                    object fagg = com.ExecuteScalar();

                    if (fagg != null)
                    {
                        // SIDの値を取得
                        CreateSID = fagg.ToString();
                    }
                    else
                    {
                        // ExecuteScalar returned null, meaning the query gave no row.
                        CreateSID = "0";
                    }

                    myConn.Close();
                    com.Dispose();
                    myConn.Dispose();

                    string stringtest = string.Empty;
                }
                catch
                {
                    DialogBoxOpen("同時アクセスエラー", "ActiveSync中は書き込みに失敗することがあります");

                }
            }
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
        /// 
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="mySelectQuery"></param>
        /// <param name="myTableName"></param>
        public void SelectSqlDBRows(ref DataSet ds, string mySelectQuery, string myTableName)
        {
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            myDataAdapter.SelectCommand = new SqlCommand(mySelectQuery, myConn);

            SqlCommandBuilder myCommandBuilder = new SqlCommandBuilder(myDataAdapter);

            // There is no try block, so an exception from Open or Fill goes straight to the
            // caller.
            myConn.Open();
            myDataAdapter.Fill(ds, myTableName);
            myConn.Close();
            myConn.Dispose();

            myDataAdapter = null;
        }
    }
}
