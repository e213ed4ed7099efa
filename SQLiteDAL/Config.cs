/*
 * Reads the configuration row with ID 1 and updates whichever row the given model's ID names.
 */
namespace SQLiteDAL
{
    public class Config : IDAL.IConfig
    {
        public Model.Config GetConfig()
        {
            return Db.Get<Model.Config>("SELECT * FROM Config WHERE ID = 1");
        }

        public int UpdateConfig(Model.Config config)
        {
            return Db.Execute("UPDATE Config SET Name = @Name WHERE ID = @ID", config);
        }
    }
}
