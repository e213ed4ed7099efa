/*
 * Configuration row, mapped from the Config table by column name.
 */
namespace Model
{
    public class Config
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
