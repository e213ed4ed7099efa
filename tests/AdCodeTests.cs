/*
 * Takes one region code through add, paged keyword search, lookup by code and ID, rename and
 * delete via BLL.AdCode.
 */
using System.Text.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Joins the db collection, so it shares the Database fixture and runs one test at a time with
    /// the other test classes.
    /// </summary>
    [Collection("db")]
    public class AdCodeTests
    {
        private readonly BLL.AdCode adcodes = new BLL.AdCode();

        [Fact]
        public void RegionsAreAddedFoundUpdatedAndDeleted()
        {
            Assert.True(adcodes.AddAdCode(new Model.AdCode { Name = "Westshire", Code = "990100", UpID = 0 }));
            Assert.True(adcodes.AddAdCode(new Model.AdCode { Name = "Westshire North", Code = "990101", UpID = 7 }));
            // Both names contain the keyword, so total is 2 while page 1 with 1 row holds only the
            // first; the rows carry no ID.
            Assert.Equal("{\"total\":2,\"rows\":[{\"Name\":\"Westshire\",\"Code\":\"990100\",\"UpID\":0}]}",
                JsonSerializer.Serialize(adcodes.GetAdCodeList(1, 1, "Westshire")));
            Model.AdCode region = adcodes.GetAdCodeByCode("990101");
            Assert.Equal("Westshire North", adcodes.GetAdCodeByID(region.ID).Name);
            region.Name = "Northshire";
            Assert.True(adcodes.UpdateAdCode(region));
            Assert.Equal("Northshire", adcodes.GetAdCodeByCode("990101").Name);
            Assert.True(adcodes.DeleteAdCode(region.ID));
            // Once deleted, the lookup by ID returns null.
            Assert.Null(adcodes.GetAdCodeByID(region.ID));
        }
    }
}
