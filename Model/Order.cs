/*
 * One order row as the Order table holds it, plus ExpressName for display. Column properties bind
 * by name to the SQL parameters and result columns of the SQLite data layer.
 */
using System;

namespace Model
{
    public class Order
    {
        /// <summary>
        /// Assigned by the database; never part of the insert or SET list.
        /// </summary>
        public int ID { get; set; }
        public string OutTradeNo { get; set; }
        /// <summary>
        /// Used as a bit position by the list filter: status 3 is bit value 8.
        /// </summary>
        public int Status { get; set; }
        public string Token { get; set; }
        public long? Company { get; set; }
        public string CompanyName { get; set; }
        public string Passengerphone { get; set; }
        public string Passenger { get; set; }
        public string Departurephone { get; set; }
        public string Departure { get; set; }
        public string Departureadcode { get; set; }
        public string Approach { get; set; }
        public string Destinationadcode { get; set; }
        public string Destination { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Month { get; set; }
        /// <summary>
        /// ID of an Express row; ExpressIsHaveOrder counts orders by this column.
        /// </summary>
        public long? Express { get; set; }
        public string Expresscode { get; set; }
        public decimal? Amount { get; set; }
        public string Account { get; set; }
        public int? Distributiontype { get; set; }
        /// <summary>
        /// The only date that the list and count filters bound.
        /// </summary>
        public DateTime? Createtime { get; set; }
        public DateTime? Ordertime { get; set; }
        public DateTime? Paytime { get; set; }
        public string Remarks { get; set; }
        // Filled by BLL from the Express table; it has no column.
        public string ExpressName { get; set; }
    }
}
