/*
 * Stores delivery companies in the Express table, one Db call per method, and answers the
 * name-clash and in-use checks.
 */
using System.Collections.Generic;

namespace SQLiteDAL
{
    public class Express : IDAL.IExpress
    {
        public List<Model.Express> GetExpressList()
        {
            return Db.Query<Model.Express>("SELECT * FROM Express ORDER BY ID");
        }

        public Model.Express GetExpressByID(long? id)
        {
            // A null id compares as NULL in SQL, matches nothing and gives null.
            return Db.Get<Model.Express>("SELECT * FROM Express WHERE ID = @id", new { id });
        }

        public Model.Express GetExpressByName(string name)
        {
            return Db.Get<Model.Express>("SELECT * FROM Express WHERE Name = @name", new { name });
        }

        public int AddExpress(Model.Express express)
        {
            return Db.Execute("INSERT INTO Express (Name) VALUES (@Name)", express);
        }

        public int UpdateExpress(Model.Express express)
        {
            return Db.Execute("UPDATE Express SET Name = @Name WHERE ID = @ID", express);
        }

        public int DeleteExpress(int ID)
        {
            return Db.Execute("DELETE FROM Express WHERE ID = @ID", new { ID });
        }

        public bool IsHaveSameName(string name, int ID)
        {
            // Leaving out the row's own ID lets a company keep its name on update without counting
            // as a clash.
            return Db.Get<int>("SELECT COUNT(*) FROM Express WHERE Name = @name AND ID <> @ID", new { name, ID }) > 0;
        }

        public bool ExpressIsHaveOrder(int ID)
        {
            // Counts orders whose Express column holds this ID; [Order] is bracketed because ORDER
            // is an SQL keyword.
            return Db.Get<int>("SELECT COUNT(*) FROM [Order] WHERE Express = @ID", new { ID }) > 0;
        }
    }
}
