/*
 * Creates the IRole implementation from the WebDAL assembly, using the setting as both assembly
 * and namespace name.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class Role
    {
        public static IRole Create()
        {
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            string classNamespace = webdal + ".Role";
            // Assembly.Load takes an assembly name, not a file path.
            Assembly ass = Assembly.Load(webdal);
            object objType = ass.CreateInstance(classNamespace);
            return (IRole)objType;
        }
    }
}
