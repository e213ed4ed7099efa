/*
 * Returns the IConfig data-access object from the assembly named by the WebDAL setting, as a new
 * instance per call.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class Config
    {
        public static IConfig Create()
        {
            // A missing WebDAL key makes this ToString call throw.
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            string classNamespace = webdal + ".Config";
            Assembly ass = Assembly.Load(webdal);
            object objType = ass.CreateInstance(classNamespace);
            return (IConfig)objType;
        }
    }
}
