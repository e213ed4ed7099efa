/*
 * Contract for roles, their links to department levels and checks against the users who hold them.
 * levels arrays carry level IDs as strings, and add and update write the role and its links
 * together.
 */
using System.Collections.Generic;

namespace IDAL
{
    public interface IRole
    {
        List<Model.Role> GetRolesFromUser(int userID);
        bool IsUserInLevel(int userID, int level);
        List<Model.Role> GetRoleList();
        List<Model.RoleInLevel> GetLevelList();
        Model.Role GetRoleByName(string name);
        Model.Role GetRoleByID(int ID);
        bool AddRole(Model.Role role, string[] levels);
        bool IsHaveSaveName(Model.Role role, int roleid);
        bool UpdateRole(Model.Role role, string[] levels);
        void RoleInLevelFather(Model.Role role, int levelid);
        bool DeleteRole(Model.Role role);
        bool AddRoleToLevel(Model.Role role, int level);
        int IsRoleHaveUser(Model.Role role);
        bool DeleteRoleInLevel(Model.Role role);
    }
}
