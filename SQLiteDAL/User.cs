/*
 * Stores users in [User] and their role links in UserInRole. Add, update and delete run their
 * statements on one connection from Db.Use, and the list and its count share one keyword filter on
 * Username.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

namespace SQLiteDAL
{
    public class User : IDAL.IUser
    {
        private const string Filter = " WHERE @keyword IS NULL OR @keyword = '' OR Username LIKE '%' || @keyword || '%'";

        public List<Model.User> GetUserList(int page, int rows, string keyword)
        {
            // page is 1-based: page 3 with 10 rows skips 20.
            return Db.Query<Model.User>("SELECT * FROM [User]" + Filter + " ORDER BY ID LIMIT @rows OFFSET @offset",
                new { keyword, rows, offset = (page - 1) * rows });
        }

        public int GetUserListCount(string keyword)
        {
            return Db.Get<int>("SELECT COUNT(*) FROM [User]" + Filter, new { keyword });
        }

        public Model.User GetUserByUsername(string username)
        {
            return Db.Get<Model.User>("SELECT * FROM [User] WHERE Username = @username", new { username });
        }

        public Model.User GetUserByID(int ID)
        {
            return Db.Get<Model.User>("SELECT * FROM [User] WHERE ID = @ID", new { ID });
        }

        public bool AddUser(Model.User user, string[] roles)
        {
            return Db.Use(conn =>
            {
                // Running last_insert_rowid in the same command returns the new user's ID for the
                // role links.
                int id = conn.ExecuteScalar<int>("INSERT INTO [User] (Username) VALUES (@Username); SELECT last_insert_rowid()", user);
                AddRoles(conn, id, roles);
                return id > 0;
            });
        }

        public bool UpdateUser(Model.User user, string[] roles)
        {
            return Db.Use(conn =>
            {
                int rows = conn.Execute("UPDATE [User] SET Username = @Username WHERE ID = @ID", user);
                // roles replaces the user's whole set of links; the result counts only the
                // Username update.
                conn.Execute("DELETE FROM UserInRole WHERE UserID = @ID", user);
                AddRoles(conn, user.ID, roles);
                return rows > 0;
            });
        }

        public int DeleteUser(int ID)
        {
            return Db.Use(conn =>
            {
                // Links go first, then the user row; the result is the number of user rows
                // removed, 0 if the ID is absent.
                conn.Execute("DELETE FROM UserInRole WHERE UserID = @ID", new { ID });
                return conn.Execute("DELETE FROM [User] WHERE ID = @ID", new { ID });
            });
        }

        private static void AddRoles(IDbConnection conn, int userID, string[] roles)
        {
            // One insert per role string, and each must parse as an int; a null roles array throws
            // in Select.
            conn.Execute("INSERT INTO UserInRole (UserID, RoleID) VALUES (@userID, @roleID)",
                roles.Select(role => new { userID, roleID = int.Parse(role) }));
        }
    }
}
