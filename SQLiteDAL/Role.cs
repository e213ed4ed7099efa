/*
 * Stores roles, their level links in RoleInLevel, and reads the UserInRole links that tie users to
 * roles. AddRole and UpdateRole run the role write and its link writes on one connection from
 * Db.Use, because last_insert_rowid only reports inserts made on the same connection. The other
 * methods make one Db call each.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;

namespace SQLiteDAL
{
    public class Role : IDAL.IRole
    {
        private const string InsertLink = "INSERT INTO RoleInLevel (RoleID, LevelID) VALUES (@roleID, @levelID)";

        public List<Model.Role> GetRolesFromUser(int userID)
        {
            return Db.Query<Model.Role>("SELECT Role.* FROM Role JOIN UserInRole ON UserInRole.RoleID = Role.ID WHERE UserInRole.UserID = @userID ORDER BY Role.ID", new { userID });
        }

        public bool IsUserInLevel(int userID, int level)
        {
            // True only when one of the user's roles is linked to exactly this level; parent and
            // child levels are not walked.
            return Db.Get<int>("SELECT COUNT(*) FROM UserInRole JOIN RoleInLevel ON RoleInLevel.RoleID = UserInRole.RoleID WHERE UserInRole.UserID = @userID AND RoleInLevel.LevelID = @level", new { userID, level }) > 0;
        }

        public List<Model.Role> GetRoleList()
        {
            return Db.Query<Model.Role>("SELECT * FROM Role ORDER BY ID");
        }

        public List<Model.RoleInLevel> GetLevelList()
        {
            // Returns every role-to-level link, not Level rows, in no set order.
            return Db.Query<Model.RoleInLevel>("SELECT * FROM RoleInLevel");
        }

        public Model.Role GetRoleByName(string name)
        {
            return Db.Get<Model.Role>("SELECT * FROM Role WHERE Name = @name", new { name });
        }

        public Model.Role GetRoleByID(int ID)
        {
            return Db.Get<Model.Role>("SELECT * FROM Role WHERE ID = @ID", new { ID });
        }

        public bool AddRole(Model.Role role, string[] levels)
        {
            return Db.Use(conn =>
            {
                // The insert and last_insert_rowid run as one command, so the scalar is the new
                // role's ID.
                int id = conn.ExecuteScalar<int>("INSERT INTO Role (Name) VALUES (@Name); SELECT last_insert_rowid()", role);
                AddLevels(conn, id, levels);
                return id > 0;
            });
        }

        public bool IsHaveSaveName(Model.Role role, int roleid)
        {
            // Leaving out roleid lets a role keep its own name on update without a clash.
            return Db.Get<int>("SELECT COUNT(*) FROM Role WHERE Name = @Name AND ID <> @roleid", new { role.Name, roleid }) > 0;
        }

        public bool UpdateRole(Model.Role role, string[] levels)
        {
            return Db.Use(conn =>
            {
                int rows = conn.Execute("UPDATE Role SET Name = @Name WHERE ID = @ID", role);
                // Links are replaced, not merged, so levels must be the role's full new set; the
                // result reflects only the name update.
                conn.Execute("DELETE FROM RoleInLevel WHERE RoleID = @ID", role);
                AddLevels(conn, role.ID, levels);
                return rows > 0;
            });
        }

        public void RoleInLevelFather(Model.Role role, int levelid)
        {
            // Delegates to AddRoleToLevel and drops its result.
            AddRoleToLevel(role, levelid);
        }

        public bool DeleteRole(Model.Role role)
        {
            // Removes the Role row only; its level links go through DeleteRoleInLevel.
            return Db.Execute("DELETE FROM Role WHERE ID = @ID", role) > 0;
        }

        public bool AddRoleToLevel(Model.Role role, int level)
        {
            return Db.Execute(InsertLink, new { roleID = role.ID, levelID = level }) > 0;
        }

        public int IsRoleHaveUser(Model.Role role)
        {
            // Returns how many users hold the role.
            return Db.Get<int>("SELECT COUNT(*) FROM UserInRole WHERE RoleID = @ID", role);
        }

        public bool DeleteRoleInLevel(Model.Role role)
        {
            return Db.Execute("DELETE FROM RoleInLevel WHERE RoleID = @ID", role) > 0;
        }

        private static void AddLevels(IDbConnection conn, int roleID, string[] levels)
        {
            // Dapper runs the insert once per element, and each string must parse as an int or
            // int.Parse throws; an empty array adds no links.
            conn.Execute(InsertLink, levels.Select(level => new { roleID, levelID = int.Parse(level) }));
        }
    }
}
