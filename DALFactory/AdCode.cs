/*
 * Creates the IAdCode implementation chosen by the WebDAL app setting, loading its assembly and
 * type by reflection.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class AdCode
    {
        public static IAdCode Create()
        {
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            // The setting serves as both assembly name and namespace, so "MyDal" gives type
            // "MyDal.AdCode".
            string classNamespace = webdal + ".AdCode";
            Assembly ass = Assembly.Load(webdal);
            object objType = ass.CreateInstance(classNamespace);
            return (IAdCode)objType;
        }
    }
}
