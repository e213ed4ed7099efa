/*
 * Contract for reading and updating the configuration record.
 */
namespace IDAL
{
    public interface IConfig
    {
        Model.Config GetConfig();
        int UpdateConfig(Model.Config config);
    }
}
