using System.Collections.Generic;
using System.Linq;

namespace BLL
{
    /// <summary>
    /// Business rules for delivery companies, passed through to DAL.Express.
    /// </summary>
    public class Express
    {
        /// <summary>
        /// 获取所有快递公司
        /// </summary>
        /// <returns></returns>
        public Model.GridModel GetExpressList()
        {
            Model.GridModel gridmodel = new Model.GridModel();
            List<Model.Express> list = DAL.Express.GetExpressList();
            gridmodel.total = list.Count;
            gridmodel.rows = list.Select(m => new
            {
                ID = m.ID,
                Name = m.Name
            });
            return gridmodel;
        }

        /// <summary>
        /// 根据ID获取快递公司
        /// </summary>
        /// <param name="ID">快递公司ID</param>
        /// <returns></returns>
        public Model.Express GetExpressByID(int ID)
        {
            return DAL.Express.GetExpressByID(ID);
        }

        /// <summary>
        /// 根据Name获取快递公司
        /// </summary>
        /// <param name="name">快递公司名称</param>
        /// <returns></returns>
        public Model.Express GetExpressByName(string name)
        {
            return DAL.Express.GetExpressByName(name);
        }

        /// <summary>
        /// 增加快递公司
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        public bool AddExpress(Model.Express express)
        {
            return DAL.Express.AddExpress(express) > 0 ? true : false;
        }

        /// <summary>
        /// 修改快递公司
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        public bool UpdateExpress(Model.Express express)
        {
            return DAL.Express.UpdateExpress(express) > 0 ? true : false;
        }

        /// <summary>
        /// 删除快递公司
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteExpress(int ID)
        {
            return DAL.Express.DeleteExpress(ID) > 0 ? true : false;
        }

        /// <summary>
        /// 检测快递公司命名唯一性
        /// </summary>
        /// <param name="name">快递公司名称</param>
        /// <param name="ID">快递公司ID</param>
        /// <returns></returns>
        public bool IsHaveSameName(string name, int ID)
        {
            return DAL.Express.IsHaveSameName(name, ID);
        }

        /// <summary>
        /// 检测某快递公司是否挂有订单
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool ExpressIsHaveOrder(int ID)
        {
            return DAL.Express.ExpressIsHaveOrder(ID);
        }
    }
}
