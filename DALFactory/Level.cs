/*
 * Produces an ILevel from the configured WebDAL assembly by reflection, with a new instance on
 * every call.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class Level
    {
        public static ILevel Create()
        {
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            string classNamespace = webdal + ".Level";
            Assembly ass = Assembly.Load(webdal);
            // Level needs a public parameterless constructor for this to succeed.
            object objType = ass.CreateInstance(classNamespace);
            return (ILevel)objType;
        }
    }
}
