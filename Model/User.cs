/*
 * User row; its role links live in the UserInRole table.
 */
namespace Model
{
    public class User
    {
        public int ID { get; set; }
        public string Username { get; set; }
    }
}
