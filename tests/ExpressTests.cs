/*
 * Takes delivery companies through BLL.Express: add two, list, rename, name-clash checks, the
 * order-reference check and delete.
 */
using System.Text.Json;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in the db collection run one at a time on one database, so rows from other tests stay
    /// but never interleave with these.
    /// </summary>
    [Collection("db")]
    public class ExpressTests
    {
        [Fact]
        public void DeliveryCompaniesAreAddedListedUpdatedCheckedAndDeleted()
        {
            BLL.Express expresses = new BLL.Express();
            Assert.True(expresses.AddExpress(new Model.Express { Name = "Red Van" }));
            Assert.True(expresses.AddExpress(new Model.Express { Name = "Blue Van" }));
            Model.Express red = expresses.GetExpressByName("Red Van"), blue = expresses.GetExpressByName("Blue Van");
            JsonElement grid = JsonDocument.Parse(JsonSerializer.Serialize(expresses.GetExpressList())).RootElement;
            Assert.Equal(grid.GetProperty("rows").GetArrayLength(), grid.GetProperty("total").GetInt32());
            // The two were added back to back, so their rows sit next to each other in the list
            // ordered by ID.
            Assert.Contains("{\"ID\":" + red.ID + ",\"Name\":\"Red Van\"},{\"ID\":" + blue.ID + ",\"Name\":\"Blue Van\"}", grid.GetRawText());
            blue.Name = "Navy Van";
            Assert.True(expresses.UpdateExpress(blue));
            Assert.Equal("Navy Van", expresses.GetExpressByID(blue.ID).Name);
            // red's name belongs to an ID other than blue's, so it clashes; blue's own name does
            // not.
            Assert.True(expresses.IsHaveSameName("Red Van", blue.ID));
            Assert.False(expresses.IsHaveSameName("Navy Van", blue.ID));
            Assert.False(expresses.ExpressIsHaveOrder(red.ID));
            // An order that points at red makes red's in-use check turn true.
            Assert.True(new BLL.Order().AddOrder(new Model.Order { OutTradeNo = "EX-1", Express = red.ID }));
            Assert.True(expresses.ExpressIsHaveOrder(red.ID));
            Assert.True(expresses.DeleteExpress(blue.ID));
            Assert.Null(expresses.GetExpressByID(blue.ID));
        }
    }
}
