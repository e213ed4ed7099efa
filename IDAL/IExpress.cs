/*
 * Contract for delivery companies: listing, lookup by ID or name, changes, and checks for a
 * clashing name and for orders still using a company.
 */
using System.Collections.Generic;

namespace IDAL
{
    public interface IExpress
    {
        List<Model.Express> GetExpressList();
        Model.Express GetExpressByID(long? id);
        Model.Express GetExpressByName(string name);
        int AddExpress(Model.Express express);
        int UpdateExpress(Model.Express express);
        int DeleteExpress(int ID);
        bool IsHaveSameName(string name, int ID);
        bool ExpressIsHaveOrder(int ID);
    }
}
