/*
 * Stores orders in the [Order] table. The list and the count take their WHERE clause from Filter,
 * so both see the same rows for the same mask and field number. Only names from SearchFields are
 * spliced into that SQL, while every value is bound as a parameter, and inserts and updates build
 * their column lists from Columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SQLiteDAL
{
    public class Order : IDAL.IOrder
    {
        /// <summary>
        /// Every stored column except ID. Each name is also its parameter name, so a new column
        /// needs an entry here and an argument of the same name in AddOrder and UpdateOrder.
        /// </summary>
        private static readonly string[] Columns = { "OutTradeNo", "Status", "Token", "Company", "CompanyName", "Passengerphone",
            "Passenger", "Departurephone", "Departure", "Departureadcode", "Approach", "Destinationadcode", "Destination", "StartDate",
            "EndDate", "Month", "Express", "Expresscode", "Amount", "Account", "Distributiontype", "Createtime", "Ordertime", "Paytime", "Remarks" };

        // BLL's search field codes 1 to 7, in order.
        private static readonly string[] SearchFields = { "OutTradeNo", "Passenger", "Departure", "Approach", "Destination", "Expresscode", "Remarks" };

        /// <summary>
        /// The filter shared by the list and the count: status is a bitmask (bit s for status s, 0 for
        /// every status), qtype the 1-based index of the searched field (any other value: no keyword filter).
        /// </summary>
        private static string Filter(int qtype)
        {
            // The mask is shifted right by the row's Status and its low bit kept: with mask 10
            // (statuses 1 and 3), Status 3 gives 10 >> 3 = 1 and is kept, Status 2 gives 2 and is
            // dropped. A null date leaves that side open, and a row with no Createtime fails any
            // bound that is set.
            string sql = " WHERE (@status = 0 OR ((@status >> Status) & 1) = 1)"
                + " AND (@stime IS NULL OR Createtime >= @stime) AND (@etime IS NULL OR Createtime <= @etime)";
            if (qtype >= 1 && qtype <= SearchFields.Length)
            {
                sql += " AND (@keyword IS NULL OR @keyword = '' OR " + SearchFields[qtype - 1] + " LIKE '%' || @keyword || '%')";
            }
            return sql;
        }

        public List<Model.Order> GetOrderList(int[] status, int start, int end, DateTime? stime, DateTime? etime, string qtype, string keyword)
        {
            // Sets bit s for each wanted status, so {1, 3} gives 2 | 8 = 10 and an empty array
            // gives 0; status must not be null.
            int mask = status.Aggregate(0, (bits, s) => bits | 1 << s);
            // Maps "Order.Passenger" to 2, its 1-based place in SearchFields; a null or unknown
            // qtype finds -1 and so becomes 0.
            int field = Array.FindIndex(SearchFields, f => "Order." + f == qtype) + 1;
            // start 11 and end 20 give LIMIT 10 OFFSET 10.
            return Db.Query<Model.Order>("SELECT * FROM [Order]" + Filter(field) + " ORDER BY ID LIMIT @rows OFFSET @offset",
                new { status = mask, stime, etime, keyword, rows = end - start + 1, offset = start - 1 });
        }

        public int GetOrderListCount(int status, DateTime? stime, DateTime? etime, int qtype, string keyword)
        {
            // status and qtype go in as given: the mask and field number that the list works out
            // for itself.
            return Db.Get<int>("SELECT COUNT(*) FROM [Order]" + Filter(qtype), new { status, stime, etime, keyword });
        }

        public Model.Order GetOrderByID(int ID)
        {
            return Db.Get<Model.Order>("SELECT * FROM [Order] WHERE ID = @ID", new { ID });
        }

        public int AddOrder(string OutTradeNo, int Status, string Token, long? Company, string CompanyName, string Passengerphone,
            string Passenger, string Departurephone, string Departure, string Departureadcode, string Approach, string Destinationadcode,
            string Destination, DateTime? StartDate, DateTime? EndDate, int? Month, long? Express, string Expresscode, decimal? Amount,
            string Account, int? Distributiontype, DateTime? Createtime, DateTime? Ordertime, DateTime? Paytime, string Remarks)
        {
            // Builds "(OutTradeNo, Status, …) VALUES (@OutTradeNo, @Status, …)" from Columns.
            return Db.Execute("INSERT INTO [Order] (" + string.Join(", ", Columns) + ") VALUES (@" + string.Join(", @", Columns) + ")",
                new { OutTradeNo, Status, Token, Company, CompanyName, Passengerphone, Passenger, Departurephone, Departure, Departureadcode,
                    Approach, Destinationadcode, Destination, StartDate, EndDate, Month, Express, Expresscode, Amount, Account,
                    Distributiontype, Createtime, Ordertime, Paytime, Remarks });
        }

        public int UpdateOrder(int ID, string OutTradeNo, int Status, string Token, long? Company, string CompanyName, string Passengerphone,
            string Passenger, string Departurephone, string Departure, string Departureadcode, string Approach, string Destinationadcode,
            string Destination, DateTime? StartDate, DateTime? EndDate, int? Month, long? Express, string Expresscode, decimal? Amount,
            string Account, int? Distributiontype, DateTime? Createtime, DateTime? Ordertime, DateTime? Paytime, string Remarks)
        {
            // Writes all 25 columns, so callers pass the full row.
            return Db.Execute("UPDATE [Order] SET " + string.Join(", ", Columns.Select(c => c + " = @" + c)) + " WHERE ID = @ID",
                new { ID, OutTradeNo, Status, Token, Company, CompanyName, Passengerphone, Passenger, Departurephone, Departure, Departureadcode,
                    Approach, Destinationadcode, Destination, StartDate, EndDate, Month, Express, Expresscode, Amount, Account,
                    Distributiontype, Createtime, Ordertime, Paytime, Remarks });
        }

        public int DeleteOrder(int ID)
        {
            return Db.Execute("DELETE FROM [Order] WHERE ID = @ID", new { ID });
        }
    }
}
