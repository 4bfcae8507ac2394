/*
 * Builds a DROP TABLE statement and runs any given SQL statement against a SQL Server CE database
 * file chosen by path. SQLクエリ実行 opens its own connection for each call, runs one non-query and
 * closes it. It has no error handling, so failures reach the caller.
 */
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace SeldaVex.SQLDataControlCE
{
    public class DBSQL
    {
        public string テーブル削除(string tablename)
        {
            // Example: wishtable gives "drop table wishtable". The string is only built here;
            // SQLクエリ実行 can run it.
            string sqlstr = "drop table " + tablename;


            return sqlstr;
        }

        
        /// <summary>
        /// 受取ったSQLを実行する
        /// </summary>
        public void SQLクエリ実行(string dbpath, string sqlstr)
        {
            string sqlcn = "Data Source = '" + dbpath + "'; LCID=1041; Password = YOUR_DB_PASSWORD; Encrypt = TRUE;";

            SqlCeConnection conn = new SqlCeConnection(sqlcn);
            SqlCeCommand cmd;

            conn.Open();

            cmd = new SqlCeCommand(sqlstr, conn);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.ExecuteNonQuery();

            //コネクションを閉じる
            conn.Close();
        }

    }
}
