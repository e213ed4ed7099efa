using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dapper;
using DBUtility;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tests share one database file, made anew before the first of them runs.
    /// </summary>
    public class Database
    {
        public Database()
        {
            File.Delete(new SqliteConnectionStringBuilder(ConnectionInfo.GetAccessConnectionString()).DataSource);
        }

        /// <summary>Runs SQL for what BLL cannot add (levels, links) or does not show.</summary>
        public static List<T> Query<T>(string sql, object param = null)
        {
            using (SqliteConnection conn = DbHelperSQLite.GetConnection())
            {
                return conn.Query<T>(sql, param).ToList();
            }
        }

        public static int AddLevel(string name, int upID)
        {
            return Query<int>("INSERT INTO Level (Name, UpID) VALUES (@name, @upID); SELECT last_insert_rowid()", new { name, upID }).Single();
        }
    }

    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
