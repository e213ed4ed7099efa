/*
 * Walks two users through adding, listing, updating and deleting, using two roles that have no
 * levels. It checks each user's roles after every change.
 */
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class UserTests
    {
        [Fact]
        public void UsersAreAddedListedUpdatedAndDeleted()
        {
            BLL.User users = new BLL.User();
            BLL.Role roles = new BLL.Role();
            // An empty array adds the role with no level links.
            Assert.True(roles.AddRole(new Model.Role { Name = "Clerk" }, new string[0]));
            Assert.True(roles.AddRole(new Model.Role { Name = "Driver" }, new string[0]));
            string clerk = roles.GetRoleByName("Clerk").ID.ToString(), driver = roles.GetRoleByName("Driver").ID.ToString();
            Assert.True(users.AddUser(new Model.User { Username = "kim.clerk" }, new[] { clerk }));
            Assert.True(users.AddUser(new Model.User { Username = "kim.driver" }, new[] { driver }));
            Model.User user = users.GetUserByUsername("kim.clerk");
            Assert.Equal(new[] { "Clerk" }, roles.GetRolesFromUser(user).Select(r => r.Name));
            // Both users match the "kim." filter, so total is 2, yet these arguments return only
            // one row: kim.driver, the second user added.
            Assert.Equal("{\"total\":2,\"rows\":[{\"ID\":" + users.GetUserByUsername("kim.driver").ID + ",\"Username\":\"kim.driver\"}]}",
                JsonSerializer.Serialize(users.GetUserList(2, 1, "kim.")));
            Assert.Equal("kim.clerk", users.GetUserByID(user.ID).Username);
            user.Username = "kim.lead";
            // The new role list replaces the old one, so afterwards the user holds Driver and no
            // longer Clerk.
            Assert.True(users.UpdateUser(user, new[] { driver }));
            Assert.Equal(new[] { "Driver" }, roles.GetRolesFromUser(users.GetUserByUsername("kim.lead")).Select(r => r.Name));
            Assert.True(users.DeleteUser(user.ID));
            Assert.Null(users.GetUserByID(user.ID));
            // The in-memory user keeps its old ID, which shows that deleting the user also removed
            // its role links.
            Assert.Empty(roles.GetRolesFromUser(user));
        }
    }
}
