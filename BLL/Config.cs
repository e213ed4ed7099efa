using Model;

namespace BLL
{
    /// <summary>
    /// System configuration.
    /// </summary>
    public class Config
    {

        /// <summary>
        /// 更新系统配置
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool UpdateConfig(Model.Config config)
        {
            // Success means the data layer reported at least one affected row.
            return DAL.Config.UpdateConfig(config) > 0 ? true : false;
        }

        /// <summary>
        /// 获取系统配置
        /// </summary>
        /// <returns></returns>
        public Model.Config GetConfig()
        {
            // Returns whatever the data layer gives, without a default.
            return DAL.Config.GetConfig();
        }
    }
}
