/*
 * Contract for region code storage: a keyword-filtered paged list with its matching count, lookups
 * by code or ID, and add, update and delete.
 */
using System.Collections.Generic;

namespace IDAL
{
    public interface IAdCode
    {
        List<Model.AdCode> GetAdCodeList(int page, int rows, string keyword);
        int GetAdCodeListCount(string keyword);
        Model.AdCode GetAdCodeByCode(string code);
        Model.AdCode GetAdCodeByID(int ID);
        int AddAdCode(Model.AdCode adcode);
        int UpdateAdCode(Model.AdCode adcode);
        int DeleteAdCode(int ID);
    }
}
