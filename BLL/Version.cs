using System;

namespace BLL
{
    /// <summary>
    /// System version settings.
    /// </summary>
    public class Version
    {
        /// <summary>
        /// 获取系统版本
        /// </summary>
        /// <returns></returns>
        public Model.Version GetVersion()
        {
            return DAL.Version.GetVersion();
        }

        /// <summary>
        /// 更新系统版本
        /// </summary>
        /// <param name="ver"></param>
        /// <returns></returns>
        public bool UpdateVersion(Model.Version ver)
        {
            // Success means at least one row was updated.
            return DAL.Version.UpdateVersion(ver) > 0 ? true : false;
        }
    }
}
