using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace DBUtility
{
    public class DbHelperSQLite
    {
        /// <summary>
        /// 打开数据库连接, 并建好缺少的表
        /// </summary>
        public static SqliteConnection GetConnection()
        {
            SqliteConnection conn = new SqliteConnection(ConnectionInfo.GetAccessConnectionString());
            conn.Open();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = reader.ReadToEnd();
                cmd.ExecuteNonQuery();
            }
            return conn;
        }
    }
}
