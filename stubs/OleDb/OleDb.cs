// Stand-in for the System.Data.OleDb members that WR930 calls, compiled into WR930 where the OS is
// not Windows (Mono has no OleDb). Each statement goes to SQLite through Mono.Data.Sqlite, at the
// file that the connection string's Data Source names.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection conn;

        public OleDbConnection(string strConn)
        {
            string strPath = Regex.Match(strConn, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            conn = new SqliteConnection("Data Source=" + strPath.Replace('\\', '/'));
        }

        public void Open() { conn.Open(); }
        public void Close() { conn.Close(); }
        public void Dispose() { conn.Dispose(); }
        public OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }
    }

    public class OleDbParameterCollection
    {
        internal List<SqliteParameter> list = new List<SqliteParameter>();

        public SqliteParameter Add(string name, object value)
        {
            SqliteParameter parameter = new SqliteParameter(name, value);
            list.Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public string CommandText;
        public OleDbConnection Connection;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            CommandText = sql;
            Connection = connection;
        }

        /// <summary>
        /// Parameters bind by position, as OleDb's do: the n-th marker (? or @name) outside a
        /// quoted literal takes the n-th parameter, whatever its name.
        /// </summary>
        private SqliteCommand Build()
        {
            SqliteCommand cmd = Connection.conn.CreateCommand();
            int n = 0;
            cmd.CommandText = Regex.Replace(CommandText, @"'(?:[^']|'')*'|\?|@\w+",
                m => m.Value[0] == '\'' ? m.Value : "@p" + n++);
            for (int i = 0; i < Parameters.list.Count; i++)
                cmd.Parameters.AddWithValue("@p" + i, Parameters.list[i].Value);
            return cmd;
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(Build().ExecuteReader()); }
        public int ExecuteNonQuery() { return Build().ExecuteNonQuery(); }
        public void Dispose() { }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

        public bool Read() { return reader.Read(); }
        public object this[string name] { get { return reader[name]; } }
        public void Close() { reader.Close(); }
    }
}
