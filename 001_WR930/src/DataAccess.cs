using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace WR930
{
    /// <summary>
    /// 数据库访问. The program's database lies at Data\WR930.mdb beside the program.
    /// </summary>
    public class DataAccess
    {
        public static string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
            + Application.StartupPath + "\\Data\\WR930.mdb";

        /// <summary>
        /// Runs one statement and answers the rows changed; values bind to its markers by position.
        /// </summary>
        public int ExecuteNonQuery(string strSql, params object[] values)
        {
            using (OleDbConnection objConn = new OleDbConnection(strConn))
            using (OleDbCommand cmdExec = new OleDbCommand(strSql, objConn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmdExec.Parameters.Add("@p" + i, values[i]);
                objConn.Open();
                return cmdExec.ExecuteNonQuery();
            }
        }
    }
}
