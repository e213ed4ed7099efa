/*
 * Reads the Access connection string from the application configuration's appSettings section.
 */
using System.Configuration;//程序配置文件

namespace DBUtility
{
    public class ConnectionInfo
    {
        /// <summary>
        /// 获得数据库连接字符串
        /// </summary>
        public static string GetAccessConnectionString()
        {
            // Returns null when no AccessConnString key is configured.
            return ConfigurationManager.AppSettings["AccessConnString"];
        }

    }
}
