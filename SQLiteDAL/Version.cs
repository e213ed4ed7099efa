/*
 * Reads the version row with ID 1 and updates whichever row the given model's ID names.
 */
namespace SQLiteDAL
{
    public class Version : IDAL.IVersion
    {
        public Model.Version GetVersion()
        {
            return Db.Get<Model.Version>("SELECT * FROM Version WHERE ID = 1");
        }

        public int UpdateVersion(Model.Version version)
        {
            return Db.Execute("UPDATE Version SET Name = @Name WHERE ID = @ID", version);
        }
    }
}
