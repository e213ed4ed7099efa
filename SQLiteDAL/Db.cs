/*
 * Because every call gets its own connection from DbHelperSQLite, each call also runs the schema
 * script, and separate calls share no connection or transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using DBUtility;

namespace SQLiteDAL
{
    /// <summary>
    /// Runs Dapper calls on a connection of DbHelperSQLite, closed when the call is done.
    /// </summary>
    internal static class Db
    {
        public static T Use<T>(Func<IDbConnection, T> work)
        {
            using (IDbConnection conn = DbHelperSQLite.GetConnection())
            {
                return work(conn);
            }
        }

        public static List<T> Query<T>(string sql, object param = null)
        {
            // ToList runs inside Use, so every row is read before the connection is disposed.
            return Use(conn => conn.Query<T>(sql, param).ToList());
        }

        public static T Get<T>(string sql, object param = null)
        {
            // No row gives default(T): null for models, 0 for counts.
            return Use(conn => conn.QueryFirstOrDefault<T>(sql, param));
        }

        public static int Execute(string sql, object param = null)
        {
            return Use(conn => conn.Execute(sql, param));
        }
    }
}
