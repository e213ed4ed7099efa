namespace BLL
{
    /// <summary>
    /// Business rules for users. Every method returns a fixed value and ignores its arguments.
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
            // Always returns null, whatever the page, row count or keyword.
            return null;
        }

        /// <summary>
        /// 根据用户名获取用户
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns></returns>
        public Model.User GetUserByUsername(string username)
        {
            // Always returns null, so a login lookup that relies on this finds no user.
            return null;
        }

        /// <summary>
        /// 根据ID获取用户
        /// </summary>
        /// <param name="ID">用户ID</param>
        /// <returns></returns>
        public Model.User GetUserByID(int ID)
        {
            return null;
        }

        /// <summary>
        /// 增加用户
        /// </summary>
        /// <param name="user"></param>
        /// <param name="roles"></param>
        /// <returns></returns>
        public bool AddUser(Model.User user, string[] roles)
        {
            // Always reports success; neither the user nor the roles array is read, so a null
            // roles array is accepted.
            return true;
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="user"></param>
        /// <param name="roles"></param>
        /// <returns></returns>
        public bool UpdateUser(Model.User user, string[] roles)
        {
            // Always reports success; the roles are not read.
            return true;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteUser(int ID)
        {
            return true;
        }
    }
}
