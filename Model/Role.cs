/*
 * Role row; users and levels link to it through its ID.
 */
namespace Model
{
    public class Role
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
