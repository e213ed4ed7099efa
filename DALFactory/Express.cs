/*
 * Loads the assembly named in WebDAL and instantiates its Express class as an IExpress.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class Express
    {
        public static IExpress Create()
        {
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            string classNamespace = webdal + ".Express";
            Assembly ass = Assembly.Load(webdal);
            // CreateInstance gives null if the type is absent, and the cast then passes that null
            // on to the caller.
            object objType = ass.CreateInstance(classNamespace);
            return (IExpress)objType;
        }
    }
}
