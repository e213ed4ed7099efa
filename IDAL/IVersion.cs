/*
 * Contract for reading and updating the version record.
 */
namespace IDAL
{
    public interface IVersion
    {
        Model.Version GetVersion();
        int UpdateVersion(Model.Version ver);
    }
}
