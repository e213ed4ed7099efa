/*
 * One link between a role and a department level.
 */
namespace Model
{
    public class RoleInLevel
    {
        public int RoleID { get; set; }
        public int LevelID { get; set; }
    }
}
