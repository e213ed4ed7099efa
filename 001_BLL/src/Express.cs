namespace BLL
{
    /// <summary>
    /// Business rules for delivery companies. Every method here returns a fixed value and never
    /// reaches the data layer.
    /// </summary>
    public class Express
    {
        /// <summary>
        /// 获取所有快递公司
        /// </summary>
        /// <returns></returns>
        public Model.GridModel GetExpressList()
        {
            // Always returns null, so callers binding a grid must handle a missing model.
            return null;
        }

        /// <summary>
        /// 根据ID获取快递公司
        /// </summary>
        /// <param name="ID">快递公司ID</param>
        /// <returns></returns>
        public Model.Express GetExpressByID(int ID)
        {
            // Always returns null for any ID, including IDs that are zero or negative.
            return null;
        }

        /// <summary>
        /// 根据Name获取快递公司
        /// </summary>
        /// <param name="name">快递公司名称</param>
        /// <returns></returns>
        public Model.Express GetExpressByName(string name)
        {
            return null;
        }

        /// <summary>
        /// 增加快递公司
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        public bool AddExpress(Model.Express express)
        {
            // Always reports success, whatever is passed in, including null.
            return true;
        }

        /// <summary>
        /// 修改快递公司
        /// </summary>
        /// <param name="express"></param>
        /// <returns></returns>
        public bool UpdateExpress(Model.Express express)
        {
            return true;
        }

        /// <summary>
        /// 删除快递公司
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteExpress(int ID)
        {
            return true;
        }

        /// <summary>
        /// 检测快递公司命名唯一性
        /// </summary>
        /// <param name="name">快递公司名称</param>
        /// <param name="ID">快递公司ID</param>
        /// <returns></returns>
        public bool IsHaveSameName(string name, int ID)
        {
            // Always returns true, so a caller that treats true as "name taken" rejects every
            // name.
            return true;
        }

        /// <summary>
        /// 检测某快递公司是否挂有订单
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool ExpressIsHaveOrder(int ID)
        {
            // Always returns true, so a caller that blocks deletion while orders exist blocks
            // every company.
            return true;
        }
    }
}
