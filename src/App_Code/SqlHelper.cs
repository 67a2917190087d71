/*
 * Runs SQL against SQLite, opening a fresh connection per call and closing it before returning, so
 * calls share no connection or transaction.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace ZoomLa.BLL
{
    /// <summary>
    /// 数据访问：SQLite（Mono.Data.Sqlite）代替 SQL Server；环境变量 ROOM_DB 可指定另一个数据库文件
    /// </summary>
    public class SqlHelper
    {
        private static SqliteConnection Open()
        {
            // This is read on every call: when unset, the Room connection string from
            // configuration is used; when set, it is taken as a database file path.
            string db = Environment.GetEnvironmentVariable("ROOM_DB");
            SqliteConnection conn = new SqliteConnection(db == null ? ConfigurationManager.ConnectionStrings["Room"].ConnectionString : "Data Source=" + db);
            conn.Open();
            return conn;
        }

        public static DataTable ExecuteTable(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            {
                SqliteCommand cmd = new SqliteCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                // Load reads the whole result into the table while the connection is still open,
                // so the table stays usable after the connection closes.
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }

        public static int ExecuteSql(string sql, params SqliteParameter[] parameters)
        {
            using (SqliteConnection conn = Open())
            {
                SqliteCommand cmd = new SqliteCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
