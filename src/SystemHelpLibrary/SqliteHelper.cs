/*
 * Runs SQL against the SQLite file named by ConStr. Each call opens its own connection through
 * Open, builds a command with the given parameters and disposes the connection when done, so
 * ConStr must be set before the first call and can change between calls. ExecuteDataSet returns
 * the rows in a DataTable, and ExecuteNonQuery returns the command's affected-row count.
 */
using System.Data;
using Mono.Data.Sqlite;

namespace SystemHelpLibrary
{
    /// <summary>
    /// 课程题库（SQLite）访问
    /// </summary>
    public class SqliteHelper
    {
        /// <summary>
        /// 数据库文件路径
        /// </summary>
        public static string ConStr;

        private static SqliteCommand CreateCommand(SqliteConnection con, string sql, SqliteParameter[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        private static SqliteConnection Open()
        {
            //SQLite 本身不认反斜杠
            SqliteConnection con = new SqliteConnection("Data Source=" + ConStr.Replace('\\', '/') + ";Version=3;");
            con.Open();
            return con;
        }

        /// <summary>
        /// The adapter reads every row into dt inside the using block, so the table stays complete
        /// after the connection closes.
        /// </summary>
        public static DataTable ExecuteDataSet(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection con = Open())
            using (SqliteDataAdapter da = new SqliteDataAdapter(CreateCommand(con, sql, parameters)))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        public static int ExecuteNonQuery(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection con = Open())
            {
                return CreateCommand(con, sql, parameters).ExecuteNonQuery();
            }
        }
    }
}
