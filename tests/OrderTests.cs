/*
 * Checks BLL.Order against the shared database: one order's full round trip, the status, date and
 * search-field filters, paging, and refusal to delete ID 0. Rows from other tests stay in the
 * table, so each query narrows by status, date, keyword or ID to the rows its own test added.
 */
using System;
using System.Linq;
using System.Text.Json;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class OrderTests
    {
        private readonly BLL.Order orders = new BLL.Order();

        /// <summary>The grid as the front end reads it: "total: OutTradeNo,OutTradeNo…".</summary>
        private static string Page(Model.GridModel grid)
        {
            // Serialises the grid and parses it back, so the check sees the JSON the front end
            // gets; total prints as its raw number.
            JsonElement root = JsonDocument.Parse(JsonSerializer.Serialize(grid)).RootElement;
            return root.GetProperty("total") + ": " + string.Join(",", root.GetProperty("rows").EnumerateArray().Select(r => r.GetProperty("OutTradeNo").GetString()));
        }

        private static int AddExpress(string name)
        {
            BLL.Express expresses = new BLL.Express();
            Assert.True(expresses.AddExpress(new Model.Express { Name = name }));
            // AddExpress returns only a flag, so the new ID is read back by name.
            return expresses.GetExpressByName(name).ID;
        }

        [Fact]
        public void OrdersAreAddedListedReadUpdatedAndDeleted()
        {
            // company is an Express row too, so Company holds an Express ID in this test.
            int express = AddExpress("Swift Parcel"), company = AddExpress("City Cabs");
            Assert.True(orders.AddOrder(new Model.Order { OutTradeNo = "JOB-1", Status = 4, Company = company, Express = express, Amount = 12.5m, Createtime = new DateTime(2026, 1, 2) }));
            // Status 4 is bit value 16, and Order.OutTradeNo with this keyword narrows the list to
            // this one order.
            Model.GridModel grid = orders.GetOrderList(new[] { 4 }, 1, 10, null, null, "Order.OutTradeNo", "JOB-1");
            Assert.Equal("1: JOB-1", Page(grid));
            // Each grid row nests its delivery company as ExpressInfo.
            Assert.Contains("\"ExpressInfo\":{\"ID\":" + express + ",\"Name\":\"Swift Parcel\"}", JsonSerializer.Serialize(grid));
            int id = JsonDocument.Parse(JsonSerializer.Serialize(grid)).RootElement.GetProperty("rows")[0].GetProperty("ID").GetInt32();
            Model.Order order = orders.GetOrderByID(id);
            // Only the IDs were stored, yet both names are expected back, taken from the Express
            // rows.
            Assert.Equal(new object[] { "Swift Parcel", "City Cabs", 12.5m, new DateTime(2026, 1, 2) },
                new object[] { order.ExpressName, order.CompanyName, order.Amount, order.Createtime });
            order.Remarks = "fragile";
            // Update gets the whole order as it was read back, because the data layer rewrites
            // every column.
            Assert.True(orders.UpdateOrder(order));
            Assert.Equal("fragile", orders.GetOrderByID(id).Remarks);
            Assert.True(orders.DeleteOrder(id));
            Assert.Equal("0: ", Page(orders.GetOrderList(new[] { 4 }, 1, 10, null, null, "Order.OutTradeNo", "JOB-1")));
        }

        [Fact]
        public void TotalAndRowsAgreeUnderStatusFieldAndDateFilter()
        {
            DateTime march = new DateTime(2025, 3, 1);
            // The keyword sits in Passenger on every row but F-5, where it is in Departure;
            // Createtime runs from one day before march to 40 days after.
            foreach (Model.Order order in new[] {
                new Model.Order { OutTradeNo = "F-1", Status = 1, Passenger = "Ann Filter", Createtime = march, Amount = 9m },
                new Model.Order { OutTradeNo = "F-2", Status = 3, Passenger = "Ann Filter", Createtime = march.AddDays(30), Amount = 2.5m },
                new Model.Order { OutTradeNo = "F-3", Status = 2, Passenger = "Ann Filter", Createtime = march.AddDays(2) },
                new Model.Order { OutTradeNo = "F-4", Status = 1, Passenger = "Ann Filter", Createtime = march.AddDays(40) },
                new Model.Order { OutTradeNo = "F-5", Status = 3, Passenger = "Bob", Departure = "Ann Filter", Createtime = march },
                new Model.Order { OutTradeNo = "F-6", Status = 1, Passenger = "Ann Filter", Createtime = march.AddDays(-1) } })
            {
                Assert.True(orders.AddOrder(order));
            }
            // Statuses 1 and 3, march to 31 days on, Passenger search: F-3 has status 2, F-4 and
            // F-6 fall outside the dates and F-5 has another passenger, which leaves F-1 and F-2.
            Assert.Equal("2: F-1,F-2", Page(orders.GetOrderList(new[] { 1, 3 }, 1, 10, march, march.AddDays(31), "Order.Passenger", "Ann Filter")));
            // An empty status array means every status, so F-3 joins.
            Assert.Equal("3: F-1,F-2,F-3", Page(orders.GetOrderList(new int[0], 1, 10, march, march.AddDays(31), "Order.Passenger", "Ann Filter")));
            // An unknown field drops the keyword test, so F-5 matches, and with no end date F-4
            // does too; F-6 still comes before march.
            Assert.Equal("4: F-1,F-2,F-4,F-5", Page(orders.GetOrderList(new[] { 1, 3 }, 1, 10, march, null, "Order.Unknown", "Ann Filter")));
        }

        [Fact]
        public void PagesHoldTheirOwnRows()
        {
            for (int i = 1; i <= 5; i++)
            {
                Assert.True(orders.AddOrder(new Model.Order { OutTradeNo = "PG-" + i, Remarks = "paging" }));
                Assert.True(new BLL.AdCode().AddAdCode(new Model.AdCode { Name = "Paging " + i, Code = "PG" + i }));
            }
            // Page 2 with 2 rows skips PG-1 and PG-2, while total still counts all five.
            Assert.Equal("5: PG-3,PG-4", Page(orders.GetOrderList(new int[0], 2, 2, null, null, "Order.Remarks", "paging")));
            Assert.Equal("5: PG-5", Page(orders.GetOrderList(new int[0], 3, 2, null, null, "Order.Remarks", "paging")));
            Assert.Equal("{\"total\":5,\"rows\":[{\"Name\":\"Paging 3\",\"Code\":\"PG3\",\"UpID\":0},{\"Name\":\"Paging 4\",\"Code\":\"PG4\",\"UpID\":0}]}",
                JsonSerializer.Serialize(new BLL.AdCode().GetAdCodeList(2, 2, "Paging")));
        }

        [Fact]
        public void DeleteOfIDZeroIsRefusedWithoutReachingTheDatabase()
        {
            // The ID 0 rows go in through SQL because adds let the table choose the ID.
            Database.Query<int>("INSERT INTO [Order] (ID, OutTradeNo) VALUES (0, 'ZERO'); INSERT INTO AdCode (ID, Name) VALUES (0, 'Zero')");
            // BLL must answer false, and the count below checks that both rows are still there.
            Assert.False(orders.DeleteOrder(0));
            Assert.False(new BLL.AdCode().DeleteAdCode(0));
            // UNION ALL keeps both counts; a plain UNION would fold the two 1s into one row.
            Assert.Equal(new[] { 1, 1 }, Database.Query<int>("SELECT COUNT(*) FROM [Order] WHERE ID = 0 UNION ALL SELECT COUNT(*) FROM AdCode WHERE ID = 0"));
        }
    }
}
