/*
 * Grid payload: the total of matching rows and the current page's rows.
 */
namespace Model
{
    public class GridModel
    {
        public int total { get; set; }
        public object rows { get; set; }
    }
}
