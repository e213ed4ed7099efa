/*
 * Builds a small data set through the BLL classes on a newly deleted database and prints the
 * results as indented JSON. Departments go in first with direct SQL because the role link needs
 * their IDs. The role, the user and the delivery company are each read back by name to learn their
 * IDs, and the two orders refer to the company by that ID.
 */
using System;
using System.IO;
using System.Text.Json;
using Dapper;
using DBUtility;
using Microsoft.Data.Sqlite;

namespace Example
{
    /// <summary>
    /// Uses the library as its web front end would: sets up departments, a role, a user, a delivery
    /// company and two orders, then prints what the front end would show.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // Deleting the database file first leaves no rows from an earlier run; File.Delete
            // does nothing when the file is absent.
            File.Delete(new SqliteConnectionStringBuilder(ConnectionInfo.GetAccessConnectionString()).DataSource);

            // BLL has no call that adds a department, so the tree goes in with SQL.
            int head = AddLevel("Head office", 0), sales = AddLevel("Sales", head);
            AddLevel("Sales north", sales);
            AddLevel("Accounts", head);

            BLL.Role roles = new BLL.Role();
            // The role is linked to Sales only, passed as its ID string.
            roles.AddRole(new Model.Role { Name = "Sales manager" }, new[] { sales.ToString() });
            Model.Role role = roles.GetRoleByName("Sales manager");

            BLL.User users = new BLL.User();
            // The user gets the new role through its ID string.
            users.AddUser(new Model.User { Username = "li.na" }, new[] { role.ID.ToString() });
            Model.User user = users.GetUserByUsername("li.na");

            BLL.Express expresses = new BLL.Express();
            expresses.AddExpress(new Model.Express { Name = "Swift Parcel" });
            long express = expresses.GetExpressByName("Swift Parcel").ID;

            BLL.Order orders = new BLL.Order();
            orders.AddOrder(new Model.Order { OutTradeNo = "A-1001", Status = 1, Express = express, Passenger = "Wang Fang", Destination = "Harbour Road 3", Createtime = DateTime.Now });
            orders.AddOrder(new Model.Order { OutTradeNo = "A-1002", Status = 1, Express = express, Passenger = "Zhou Min", Destination = "Hill Street 12", Createtime = DateTime.Now });

            JsonSerializerOptions indented = new JsonSerializerOptions { WriteIndented = true };
            Console.WriteLine("Department tree of the role " + role.Name + ":");
            Console.WriteLine(JsonSerializer.Serialize(new BLL.Level().GetLevelTree(role.ID), indented));
            Console.WriteLine("Orders of status 1, page 1:");
            // Status 1, page 1 with 10 rows, no dates and a null search field, so both orders
            // added above match.
            Console.WriteLine(JsonSerializer.Serialize(orders.GetOrderList(new[] { 1 }, 1, 10, null, null, null, null), indented));
            // The user's one role is linked to Sales alone, which is the link the data layer's
            // check looks for.
            Console.WriteLine("May " + user.Username + " manage Sales? " + roles.IsUserInLevel(user, sales));
        }

        static int AddLevel(string name, int upID)
        {
            using (SqliteConnection conn = DbHelperSQLite.GetConnection())
            {
                // The insert and last_insert_rowid share one command and connection, so the scalar
                // is this row's ID.
                return conn.ExecuteScalar<int>("INSERT INTO Level (Name, UpID) VALUES (@name, @upID); SELECT last_insert_rowid()", new { name, upID });
            }
        }
    }
}
