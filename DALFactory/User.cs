/*
 * Returns a new IUser from the WebDAL-named assembly, created by reflection from its User class.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class User
    {
        public static IUser Create()
        {
            // Read on every call, so each Create repeats the lookup and the load.
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            string classNamespace = webdal + ".User";
            Assembly ass = Assembly.Load(webdal);
            object objType = ass.CreateInstance(classNamespace);
            return (IUser)objType;
        }
    }
}
