/*
 * Resolves the class "<WebDAL>.Order" in the assembly named by WebDAL and returns it as an IOrder.
 */
using System.Configuration;
using System.Reflection;
using IDAL;

namespace DALFactory
{
    public class Order
    {
        public static IOrder Create()
        {
            string webdal = ConfigurationManager.AppSettings["WebDAL"].ToString();
            string classNamespace = webdal  + ".Order";
            Assembly ass = Assembly.Load(webdal);
            object objType = ass.CreateInstance(classNamespace);
            // Throws InvalidCastException if the created type does not implement IOrder.
            return (IOrder)objType;
        }
    }
}
