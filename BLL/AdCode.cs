/*
 * Wraps the DAL.AdCode data calls for administrative regions, turning paged query results into a
 * GridModel and affected-row counts into booleans. GetAdCodeList pairs a keyword count with one
 * page of rows. The lookup, add and update methods pass straight through, while delete rejects
 * non-positive IDs before reaching the data layer.
 */
using System.Linq;

namespace BLL
{
    public class AdCode
    {
        /// <summary>
        /// 获取行政区列表
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="rows">每页条数</param>
        /// <param name="keyword">搜索词</param>
        /// <returns></returns>
        public Model.GridModel GetAdCodeList(int page, int rows, string keyword)
        {
            Model.GridModel gridmodel = new Model.GridModel();
            // The total counts every region that matches the keyword, not only the page fetched
            // below, so a grid can show how many pages there are.
            gridmodel.total = GetAdCodeListCount(keyword);
            // page and rows go to the data layer unchanged, and the projection keeps only Name,
            // Code and UpID, running when rows is enumerated.
            gridmodel.rows = DAL.AdCode.GetAdCodeList(page, rows, keyword).Select(m => new
            {
                Name = m.Name,
                Code = m.Code,
                UpID = m.UpID
            });
            return gridmodel;
        }

        /// <summary>
        /// 根据关键词获取行政列表数
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public int GetAdCodeListCount(string keyword)
        {
            return DAL.AdCode.GetAdCodeListCount(keyword);
        }

        /// <summary>
        /// 根据Code获取行政区
        /// </summary>
        /// <param name="code">行政区域Code</param>
        /// <returns></returns>
        public Model.AdCode GetAdCodeByCode(string code)
        {
            return DAL.AdCode.GetAdCodeByCode(code);
        }

        /// <summary>
        /// 根据ID获取行政区
        /// </summary>
        /// <param name="ID">行政区ID</param>
        /// <returns></returns>
        public Model.AdCode GetAdCodeByID(int ID)
        {
            return DAL.AdCode.GetAdCodeByID(ID);
        }

        /// <summary>
        /// 增加行政区
        /// </summary>
        /// <param name="adcode"></param>
        /// <returns></returns>
        public bool AddAdCode(Model.AdCode adcode)
        {
            // Success means the data layer reported at least one inserted row; zero becomes false.
            return DAL.AdCode.AddAdCode(adcode) > 0 ? true : false;
        }

        /// <summary>
        /// 修改行政区
        /// </summary>
        /// <param name="adcode"></param>
        /// <returns></returns>
        public bool UpdateAdCode(Model.AdCode adcode)
        {
            return DAL.AdCode.UpdateAdCode(adcode) > 0 ? true : false;
        }

        /// <summary>
        /// 删除行政区
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteAdCode(int ID)
        {
            bool result;
            // An ID of zero or less returns false at once, without a delete call.
            if (ID <= 0)
            {
                result = false;
            }
            else
            {
                result = DAL.AdCode.DeleteAdCode(ID) > 0 ? true : false;
            }
            return result;
        }
    }
}
