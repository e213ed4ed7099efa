namespace Model
{
    public class Level
    {
        public int ID { get; set; }
        public string Name { get; set; }
        // 0 for a top-level department
        public int UpID { get; set; }
    }
}
