/*
 * Stores region codes in the AdCode table through Db, one connection per call. The list and its
 * count share one keyword filter, so a grid's total agrees with the rows it pages through.
 */
using System.Collections.Generic;

namespace SQLiteDAL
{
    public class AdCode : IDAL.IAdCode
    {
        /// <summary>
        /// A null or empty keyword matches every row; otherwise it must appear as a substring of
        /// Name or Code.
        /// </summary>
        private const string Filter = " WHERE @keyword IS NULL OR @keyword = '' OR Name LIKE '%' || @keyword || '%' OR Code LIKE '%' || @keyword || '%'";

        public List<Model.AdCode> GetAdCodeList(int page, int rows, string keyword)
        {
            // page is 1-based: page 2 with 2 rows gives OFFSET 2, the third and fourth rows by ID.
            return Db.Query<Model.AdCode>("SELECT * FROM AdCode" + Filter + " ORDER BY ID LIMIT @rows OFFSET @offset",
                new { keyword, rows, offset = (page - 1) * rows });
        }

        public int GetAdCodeListCount(string keyword)
        {
            return Db.Get<int>("SELECT COUNT(*) FROM AdCode" + Filter, new { keyword });
        }

        public Model.AdCode GetAdCodeByCode(string code)
        {
            // If several rows share a code the first one returned wins; no match gives null.
            return Db.Get<Model.AdCode>("SELECT * FROM AdCode WHERE Code = @code", new { code });
        }

        public Model.AdCode GetAdCodeByID(int ID)
        {
            return Db.Get<Model.AdCode>("SELECT * FROM AdCode WHERE ID = @ID", new { ID });
        }

        public int AddAdCode(Model.AdCode adcode)
        {
            // Only Name, Code and UpID are inserted, so the table assigns the ID.
            return Db.Execute("INSERT INTO AdCode (Name, Code, UpID) VALUES (@Name, @Code, @UpID)", adcode);
        }

        public int UpdateAdCode(Model.AdCode adcode)
        {
            return Db.Execute("UPDATE AdCode SET Name = @Name, Code = @Code, UpID = @UpID WHERE ID = @ID", adcode);
        }

        public int DeleteAdCode(int ID)
        {
            return Db.Execute("DELETE FROM AdCode WHERE ID = @ID", new { ID });
        }
    }
}
