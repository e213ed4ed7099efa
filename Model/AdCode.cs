/*
 * Region code row, mapped from the AdCode table by column name.
 */
namespace Model
{
    public class AdCode
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int UpID { get; set; }
    }
}
