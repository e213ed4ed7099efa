/*
 * Version row, mapped from the Version table by column name.
 */
namespace Model
{
    public class Version
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
