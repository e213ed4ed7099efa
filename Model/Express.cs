/*
 * Delivery company row; orders refer to it through its ID.
 */
namespace Model
{
    public class Express
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
