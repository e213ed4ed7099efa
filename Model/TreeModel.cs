/*
 * Tree node with id, text, child nodes and an untyped payload.
 */
namespace Model
{
    public class TreeModel
    {
        public int id { get; set; }
        public string text { get; set; }
        public TreeModel[] children { get; set; }
        public object property { get; set; }
    }
}
