using System;
using System.Collections.Generic;
using System.Linq;
using Model;

namespace BLL
{
    /// <summary>
    /// Role rules. Most methods pass straight through to DAL.Role.
    /// </summary>
    public class Role
    {
        /// <summary>
        /// 获取用户的角色
        /// </summary>
        /// <param name="user">用户</param>
        /// <returns></returns>
        public List<Model.Role> GetRolesFromUser(Model.User user)
        {
            // A null user throws here, because its ID is read before any call.
            return DAL.Role.GetRolesFromUser(user.ID);
        }

        /// <summary>
        /// 检测用户在此级部门是否拥有管理权限
        /// </summary>
        /// <param name="user"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool IsUserInLevel(Model.User user, int level)
        {
            // Checks the user's rights for one department level by user ID. A null user throws.
            return DAL.Role.IsUserInLevel(user.ID, level);
        }

        /// <summary>
        /// 获取角色列表
        /// </summary>
        /// <returns></returns>
        public Model.GridModel GetRoleList(bool IsHaveManager)
        {
            Model.GridModel gridmodel = new Model.GridModel();
            // Fetches the full role list twice, once for the total and once for the rows, so the
            // two can differ if roles change in between.
            gridmodel.total = DAL.Role.GetRoleList().Count();
            // Only ID and Name reach the grid. IsHaveManager does not affect the result.
            gridmodel.rows = DAL.Role.GetRoleList().Select(m => new
            {
                ID = m.ID,
                Name = m.Name
            });
            return gridmodel;
        }

        /// <summary>
        /// 根据名称获取角色
        /// </summary>
        /// <param name="name">角色名称</param>
        /// <returns></returns>
        public Model.Role GetRoleByName(string name)
        {
            return DAL.Role.GetRoleByName(name);

        }

        /// <summary>
        /// 根据ID获取角色
        /// </summary>
        /// <param name="ID">角色ID</param>
        /// <returns></returns>
        public Model.Role GetRoleByID(int ID)
        {
            return DAL.Role.GetRoleByID(ID);
        }

        /// <summary>
        /// 增加角色
        /// </summary>
        /// <param name="role"></param>
        /// <param name="levels"></param>
        /// <returns></returns>
        public bool AddRole(Model.Role role, string[] levels)
        {
            return DAL.Role.AddRole(role, levels);
        }

        /// <summary>
        /// 检测角色命名唯一性
        /// </summary>
        /// <param name="role"></param>
        /// <param name="roleid"></param>
        /// <returns></returns>
        public bool IsHaveSaveName(Model.Role role, int roleid)
        {
            // Passes the role and roleid on, so the data layer can leave out the role being edited
            // when it checks names.
            return DAL.Role.IsHaveSaveName(role, roleid);
        }

        /// <summary>
        /// 更新角色
        /// </summary>
        /// <param name="role"></param>
        /// <param name="levels"></param>
        /// <returns></returns>
        public bool UpdateRole(Model.Role role, string[] levels)
        {
            return DAL.Role.UpdateRole(role, levels);
        }

        /// <summary>
        /// 在Level树表中插入具体的角色
        /// </summary>
        /// <param name="role"></param>
        /// <param name="levelid"></param>
        public void RoleInLevelFather(Model.Role role, int levelid)
        {
            // Attaches the role to the given node of the Level tree.
            DAL.Role.RoleInLevelFather(role, levelid);
        }

        /// <summary>
        /// 删除角色
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public bool DeleteRole(Model.Role role)
        {
            return DAL.Role.DeleteRole(role);
        }

        /// <summary>
        /// 增加角色权限等级
        /// </summary>
        /// <param name="role"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool AddRoleToLevel(Model.Role role, int level)
        {
            return DAL.Role.AddRoleToLevel(role, level);
        }

        /// <summary>
        /// 检测角色是否有相关用户
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public bool IsRoleHaveUser(Model.Role role)
        {
            // Any positive count of linked users means the role is in use.
            return DAL.Role.IsRoleHaveUser(role) > 0 ? true : false;
        }

        /// <summary>
        /// 删除角色对应的级别
        /// </summary>
        /// <param name="role"></param>
        /// <returns></returns>
        public bool DeleteRoleInLevel(Model.Role role)
        {
            // Removes only the role's level links; the role itself stays.
            return DAL.Role.DeleteRoleInLevel(role);
        }
    }
}
