/*
 * Gives BLL one static entry point per repository interface, eight in all. Each getter calls its
 * factory's Create on every read, so nothing is cached in this class and any reuse of a repository
 * is up to DALFactory or the caller.
 */
namespace BLL
{
    /// <summary>
    /// The repositories that BLL calls, each created by DALFactory from the WebDAL setting.
    /// </summary>
    internal static class DAL
    {
        public static IDAL.IAdCode AdCode { get { return DALFactory.AdCode.Create(); } }
        public static IDAL.IConfig Config { get { return DALFactory.Config.Create(); } }
        public static IDAL.IExpress Express { get { return DALFactory.Express.Create(); } }
        public static IDAL.ILevel Level { get { return DALFactory.Level.Create(); } }
        public static IDAL.IOrder Order { get { return DALFactory.Order.Create(); } }
        public static IDAL.IRole Role { get { return DALFactory.Role.Create(); } }
        public static IDAL.IUser User { get { return DALFactory.User.Create(); } }
        public static IDAL.IVersion Version { get { return DALFactory.Version.Create(); } }
    }
}
