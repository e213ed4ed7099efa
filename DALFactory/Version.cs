/*
 * Builds an IVersion by loading the assembly named in the WebDAL setting and creating its Version
 * class reflectively.
 */
using System;
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class Version
    {
        public static IVersion Create()
        {
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            // For WebDAL "MyDal" this names "MyDal.Version".
            string classNamespace = webdal + ".Version";
            Assembly ass = Assembly.Load(webdal);
            object objType = ass.CreateInstance(classNamespace);
            return (IVersion)objType;
        }
    }
}
