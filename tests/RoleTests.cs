/*
 * Exercises the role business layer against the shared database that the "db" collection stops
 * from being used by parallel tests. Each test creates its own levels through Database.AddLevel,
 * where the second argument is the parent level and 0 makes a top level. It then checks the roles
 * through BLL calls and by reading the RoleInLevel link table directly. The first test's steps
 * build on each other, so their order matters.
 */
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class RoleTests
    {
        private readonly BLL.Role roles = new BLL.Role();

        private static int[] Links(Model.Role role)
        {
            return Database.Query<int>("SELECT LevelID FROM RoleInLevel WHERE RoleID = @ID ORDER BY LevelID", role).ToArray();
        }

        [Fact]
        public void RolesAreAddedListedUpdatedLinkedAndDeleted()
        {
            // Office and annex are top levels and desk sits under office; AddRole takes level IDs
            // as strings.
            int office = Database.AddLevel("Role office", 0), desk = Database.AddLevel("Role desk", office), annex = Database.AddLevel("Role annex", 0);
            Assert.True(roles.AddRole(new Model.Role { Name = "Auditor" }, new[] { office.ToString() }));
            Model.Role role = roles.GetRoleByName("Auditor");
            Assert.Equal(new[] { office }, Links(role));
            Assert.Equal("Auditor", roles.GetRoleByID(role.ID).Name);
            // The serialized list entry holds only ID and Name.
            Assert.Contains("{\"ID\":" + role.ID + ",\"Name\":\"Auditor\"}", JsonSerializer.Serialize(roles.GetRoleList(false)));
            role.Name = "Chief auditor";
            // UpdateRole replaces the links rather than adding to them, so office is gone
            // afterwards and only desk remains.
            Assert.True(roles.UpdateRole(role, new[] { desk.ToString() }));
            Assert.Equal(new[] { desk }, Links(roles.GetRoleByName("Chief auditor")));
            // A new role with ID 0 clashes with the taken name, but passing the role's own ID
            // excludes it, so a role never clashes with itself.
            Assert.True(roles.IsHaveSaveName(new Model.Role { Name = "Chief auditor" }, 0));
            Assert.False(roles.IsHaveSaveName(role, role.ID));
            // After this call and the next, the links are office, desk and annex, so this call
            // links office back in beside desk.
            roles.RoleInLevelFather(role, office);
            Assert.True(roles.AddRoleToLevel(role, annex));
            Assert.Equal(new[] { office, desk, annex }, Links(role));
            // Only the links are cleared here; the role itself still exists until DeleteRole.
            Assert.True(roles.DeleteRoleInLevel(role));
            Assert.Empty(Links(role));
            Assert.True(roles.DeleteRole(role));
            Assert.Null(roles.GetRoleByID(role.ID));
        }

        [Fact]
        public void LevelTreeNestsAndMarksOnlyTheRolesLevels()
        {
            int top = Database.AddLevel("Tree top", 0), mid = Database.AddLevel("Tree mid", top), leaf = Database.AddLevel("Tree leaf", mid);
            Assert.True(roles.AddRole(new Model.Role { Name = "Tree keeper" }, new[] { mid.ToString() }));
            Model.TreeModel node = new BLL.Level().GetLevelTree(roles.GetRoleByName("Tree keeper").ID).Single(n => n.id == top);
            // Split is 1 only on mid, the one level the role is linked to; its parent top and its
            // child leaf both get 0, and leaf's children is an empty array.
            Assert.Equal("{\"id\":" + top + ",\"text\":\"Tree top\",\"children\":[{\"id\":" + mid + ",\"text\":\"Tree mid\",\"children\":[{\"id\":" + leaf
                + ",\"text\":\"Tree leaf\",\"children\":[],\"property\":{\"split\":0}}],\"property\":{\"split\":1}}],\"property\":{\"split\":0}}",
                JsonSerializer.Serialize(node));
        }

        [Fact]
        public void UserRightsFollowTheUsersRoles()
        {
            int level = Database.AddLevel("Rights office", 0), other = Database.AddLevel("Rights annex", 0);
            Assert.True(roles.AddRole(new Model.Role { Name = "Rights clerk" }, new[] { level.ToString() }));
            Model.Role role = roles.GetRoleByName("Rights clerk");
            // No user holds the role yet.
            Assert.False(roles.IsRoleHaveUser(role));
            Assert.True(new BLL.User().AddUser(new Model.User { Username = "rights.user" }, new[] { role.ID.ToString() }));
            Model.User user = new BLL.User().GetUserByUsername("rights.user");
            Assert.Equal(new[] { "Rights clerk" }, roles.GetRolesFromUser(user).Select(r => r.Name));
            // The user reaches the level only through the role's link, so the unlinked level
            // answers false.
            Assert.True(roles.IsUserInLevel(user, level));
            Assert.False(roles.IsUserInLevel(user, other));
            Assert.True(roles.IsRoleHaveUser(role));
        }
    }
}
