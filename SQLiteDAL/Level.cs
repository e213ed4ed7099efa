/*
 * Lists the departments whose UpID is the given ID, ordered by ID; 0 gives the top-level ones.
 */
using System.Collections.Generic;

namespace SQLiteDAL
{
    public class Level : IDAL.ILevel
    {
        public List<Model.Level> GetChildLevel(int ID)
        {
            return Db.Query<Model.Level>("SELECT * FROM Level WHERE UpID = @ID ORDER BY ID", new { ID });
        }
    }
}
