/*
 * Changes the single stored config name and the version name, saves each and reads it back to
 * check the update persisted.
 */
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class SettingsTests
    {
        [Fact]
        public void ConfigIsReadAndUpdated()
        {
            BLL.Config configs = new BLL.Config();
            Model.Config config = configs.GetConfig();
            config.Name = "Order desk";
            Assert.True(configs.UpdateConfig(config));
            Assert.Equal("Order desk", configs.GetConfig().Name);
        }

        [Fact]
        public void VersionIsReadAndUpdated()
        {
            BLL.Version versions = new BLL.Version();
            Model.Version version = versions.GetVersion();
            version.Name = "2.1";
            Assert.True(versions.UpdateVersion(version));
            Assert.Equal("2.1", versions.GetVersion().Name);
        }
    }
}
