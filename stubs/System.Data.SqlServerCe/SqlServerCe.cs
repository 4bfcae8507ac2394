// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which can't be had on this machine.
// It holds only the members that SeldaVex, CorePointCE and FlipTask call, and hands the storage and
// the SQL to SQLite through Mono.Data.Sqlite. In front of SQLite it does only what SQL Server
// Compact does and SQLite doesn't: IDENTITY(seed,step) numbering, getdate() defaults, a NOT NULL
// column with a default taking that default, dates written as text such as '2024/3/5', and the
// database password (kept as a hash; the file itself is not encrypted).
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly string DataSource;
        internal readonly string Password;
        internal SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            DataSource = b.ContainsKey("Data Source") ? (string)b["Data Source"] : "";
            Password = b.ContainsKey("Password") ? (string)b["Password"] : "";
        }

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(CeDate));
        }

        internal static SqliteConnection OpenFile(string path)
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + path);
            c.Open();
            return c;
        }

        internal static long PasswordId(string password)
        {
            byte[] h = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
            return BitConverter.ToInt32(h, 0);
        }

        public void Open()
        {
            // A missing file throws FileNotFoundException in this stub, where SQL Server Compact
            // throws SqlCeException; a wrong password likewise gives InvalidOperationException
            // here rather than SqlCeException.
            if (!File.Exists(DataSource))
                throw new FileNotFoundException("The database file cannot be found.", DataSource);
            Inner = OpenFile(DataSource);
            using (SqliteCommand c = new SqliteCommand("PRAGMA application_id", Inner))
            {
                if (Convert.ToInt64(c.ExecuteScalar()) != PasswordId(Password))
                {
                    Close();
                    throw new InvalidOperationException("The specified password does not match the database password.");
                }
            }
        }

        public void Close()
        {
            if (Inner != null) Inner.Dispose();
            Inner = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        public SqlCeConnection Connection;
        public string CommandText;
        public CommandType CommandType = CommandType.Text;

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            return new SqliteCommand(Ddl.Translate(CommandText), Connection.Inner);
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = ToSqlite()) return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand c = ToSqlite()) return c.ExecuteScalar();
        }

        /// <summary>
        /// Dispose does nothing in this stub, unlike SQL Server Compact's command, which releases
        /// its resources.
        /// </summary>
        public void Dispose() { }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand;
        public SqlCeCommand InsertCommand;
        internal bool BuildCommands;

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (SqliteDataAdapter a = new SqliteDataAdapter(SelectCommand.ToSqlite()))
                return a.Fill(dataSet, srcTable);
        }

        /// <summary>
        /// Update in this stub ignores InsertCommand and any other command set on the adapter and
        /// builds its own through SqliteCommandBuilder. It throws unless a SqlCeCommandBuilder was
        /// attached; the real adapter uses the commands it is given.
        /// </summary>
        public int Update(DataSet dataSet, string srcTable)
        {
            if (!BuildCommands)
                throw new InvalidOperationException("Update needs a SqlCeCommandBuilder on the adapter.");
            using (SqliteDataAdapter a = new SqliteDataAdapter(SelectCommand.ToSqlite()))
            using (SqliteCommandBuilder b = new SqliteCommandBuilder(a))
                return a.Update(dataSet, srcTable);
        }
    }

    public class SqlCeCommandBuilder
    {
        /// <summary>
        /// This builder only marks the adapter; unlike SQL Server Compact's, it generates no
        /// commands and exposes none.
        /// </summary>
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter)
        {
            adapter.BuildCommands = true;
        }
    }

    public class SqlCeEngine
    {
        readonly SqlCeConnection settings;

        public SqlCeEngine(string connectionString)
        {
            settings = new SqlCeConnection(connectionString);
        }

        public void CreateDatabase()
        {
            // An existing file gives IOException in this stub, where SQL Server Compact throws
            // SqlCeException.
            if (File.Exists(settings.DataSource))
                throw new IOException("The database file already exists: " + settings.DataSource);
            using (SqliteConnection c = SqlCeConnection.OpenFile(settings.DataSource))
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA application_id = " + SqlCeConnection.PasswordId(settings.Password)
                + "; CREATE TABLE ce_identity (tbl nvarchar PRIMARY KEY, seq int, step int)", c))
                cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Turns SQL Server Compact's CREATE TABLE into SQLite's, with triggers for IDENTITY and for
    /// dates written as text. Other statements pass unchanged.
    /// </summary>
    static class Ddl
    {
        public static string Translate(string sql)
        {
            Match create = Regex.Match(sql, @"^\s*CREATE\s+TABLE\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
            if (!create.Success) return sql;
            string table = create.Groups[1].Value;
            string s = sql.Replace("[", "").Replace("]", "");
            s = Regex.Replace(s, @"getdate\(\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            string seedRow = "", numbering = "";
            s = Regex.Replace(s, @"(\w+)\s+int\s+PRIMARY\s+KEY\s+IDENTITY\s*\((\d+)\s*,\s*(\d+)\)\s*NOT\s+NULL", m =>
            {
                string col = m.Groups[1].Value;
                int seed = int.Parse(m.Groups[2].Value), step = int.Parse(m.Groups[3].Value);
                seedRow = string.Format("INSERT OR REPLACE INTO ce_identity VALUES ('{0}', {1}, {2});\n", table, seed - step, step);
                numbering = string.Format("UPDATE ce_identity SET seq = seq + step WHERE tbl = '{0}' AND NEW.{1} IS NULL; "
                    + "UPDATE {0} SET {1} = (SELECT seq FROM ce_identity WHERE tbl = '{0}') WHERE rowid = NEW.rowid AND {1} IS NULL; ", table, col);
                return col + " int PRIMARY KEY";
            }, RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"NOT\s+NULL", "NOT NULL ON CONFLICT REPLACE", RegexOptions.IgnoreCase);
            string dates = "";
            foreach (Match m in Regex.Matches(s, @"(\w+)\s+datetime\b", RegexOptions.IgnoreCase))
                dates += (dates == "" ? "" : ", ") + m.Groups[1].Value + " = ce_date(" + m.Groups[1].Value + ")";
            string fix = dates == "" ? "" : "UPDATE " + table + " SET " + dates + " WHERE rowid = NEW.rowid; ";
            s += ";\n" + seedRow;
            if (numbering + fix != "")
                s += "CREATE TRIGGER ce_" + table + "_insert AFTER INSERT ON " + table + " BEGIN " + numbering + fix + "END;\n";
            if (fix != "")
                s += "CREATE TRIGGER ce_" + table + "_update AFTER UPDATE ON " + table + " BEGIN " + fix + "END;\n";
            return s;
        }
    }

    /// <summary>
    /// ce_date(value): a date written as text in another form than SQLite's ('2024/3/5',
    /// ' 2024/3/5') is stored as yyyy-MM-dd HH:mm:ss, so that it reads back as a DateTime.
    /// </summary>
    [SqliteFunction(Name = "ce_date", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class CeDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = args[0] as string;
            DateTime d;
            if (text == null || Regex.IsMatch(text, @"^\d{4}-\d\d-\d\d")
                || !DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d))
                return args[0];
            return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
