using System.Linq;

namespace BLL
{
    /// <summary>
    /// Business rules for users, passed through to DAL.User.
    /// </summary>
    public class User
    {
        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="rows">每页条数</param>
        /// <param name="keyword">搜索词</param>
        /// <returns></returns>
        public Model.GridModel GetUserList(int page, int rows, string keyword)
        {
            Model.GridModel gridmodel = new Model.GridModel();
            gridmodel.total = DAL.User.GetUserListCount(keyword);
            gridmodel.rows = DAL.User.GetUserList(page, rows, keyword).Select(m => new
            {
                ID = m.ID,
                Username = m.Username
            });
            return gridmodel;
        }

        /// <summary>
        /// 根据用户名获取用户
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns></returns>
        public Model.User GetUserByUsername(string username)
        {
            return DAL.User.GetUserByUsername(username);
        }

        /// <summary>
        /// 根据ID获取用户
        /// </summary>
        /// <param name="ID">用户ID</param>
        /// <returns></returns>
        public Model.User GetUserByID(int ID)
        {
            return DAL.User.GetUserByID(ID);
        }

        /// <summary>
        /// 增加用户
        /// </summary>
        /// <param name="user"></param>
        /// <param name="roles"></param>
        /// <returns></returns>
        public bool AddUser(Model.User user, string[] roles)
        {
            return DAL.User.AddUser(user, roles);
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="user"></param>
        /// <param name="roles"></param>
        /// <returns></returns>
        public bool UpdateUser(Model.User user, string[] roles)
        {
            return DAL.User.UpdateUser(user, roles);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteUser(int ID)
        {
            return DAL.User.DeleteUser(ID) > 0 ? true : false;
        }
    }
}
