/*
 * Contract for users: keyword-filtered paged list with count, lookups, and add or update that also
 * set role links from role ID strings.
 */
using System.Collections.Generic;

namespace IDAL
{
    public interface IUser
    {
        List<Model.User> GetUserList(int page, int rows, string keyword);
        int GetUserListCount(string keyword);
        Model.User GetUserByUsername(string username);
        Model.User GetUserByID(int ID);
        bool AddUser(Model.User user, string[] roles);
        bool UpdateUser(Model.User user, string[] roles);
        int DeleteUser(int ID);
    }
}
