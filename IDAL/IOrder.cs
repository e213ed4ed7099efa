/*
 * Contract for order storage: a filtered, paged list and its count, lookup and delete by ID, and
 * add and update that take each stored column as a separate argument.
 */
using System;
using System.Collections.Generic;

namespace IDAL
{
    public interface IOrder
    {
        /// <summary>
        /// status lists the wanted status codes, qtype names the searched field, and start and end
        /// are 1-based inclusive row positions.
        /// </summary>
        List<Model.Order> GetOrderList(int[] status, int start, int end, DateTime? stime, DateTime? etime, string qtype, string keyword);
        /// <summary>
        /// Unlike the list, takes status as a ready bitmask and qtype as a field number, so callers
        /// convert both before counting.
        /// </summary>
        int GetOrderListCount(int status, DateTime? stime, DateTime? etime, int qtype, string keyword);
        Model.Order GetOrderByID(int ID);
        /// <summary>
        /// Arguments follow the Columns order of the SQLite implementation; the database assigns
        /// the ID.
        /// </summary>
        int AddOrder(string OutTradeNo, int Status, string Token, long? Company, string CompanyName, string Passengerphone,
            string Passenger, string Departurephone, string Departure, string Departureadcode, string Approach, string Destinationadcode,
            string Destination, DateTime? StartDate, DateTime? EndDate, int? Month, long? Express, string Expresscode, decimal? Amount,
            string Account, int? Distributiontype, DateTime? Createtime, DateTime? Ordertime, DateTime? Paytime, string Remarks);
        /// <summary>
        /// Every column of row ID is overwritten, so a null argument clears that column.
        /// </summary>
        int UpdateOrder(int ID, string OutTradeNo, int Status, string Token, long? Company, string CompanyName, string Passengerphone,
            string Passenger, string Departurephone, string Departure, string Departureadcode, string Approach, string Destinationadcode,
            string Destination, DateTime? StartDate, DateTime? EndDate, int? Month, long? Express, string Expresscode, decimal? Amount,
            string Account, int? Distributiontype, DateTime? Createtime, DateTime? Ordertime, DateTime? Paytime, string Remarks);
        int DeleteOrder(int ID);
    }
}
