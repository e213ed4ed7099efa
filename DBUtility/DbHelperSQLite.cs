/*
 * Opens SQLite connections for the data layer and runs the embedded schema script on each one
 * before returning it, so callers find the tables in place. The script text is read once, on first
 * use of the class, and the caller owns and must dispose the open connection.
 */
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace DBUtility
{
    public class DbHelperSQLite
    {
        private static readonly string Schema = ReadSchema();

        /// <summary>
        /// 打开数据库连接, 并建好缺少的表
        /// </summary>
        public static SqliteConnection GetConnection()
        {
            SqliteConnection conn = new SqliteConnection(ConnectionInfo.GetAccessConnectionString());
            conn.Open();
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = Schema;
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        private static string ReadSchema()
        {
            // A missing resource gives a null stream, so the reader throws during static
            // initialisation.
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
