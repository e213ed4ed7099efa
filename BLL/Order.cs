/*
 * Adapts order data between the grid and DAL.Order. Listing builds one page of projected orders
 * plus a filtered total, and single lookups fill in express company names. Add, update and delete
 * turn affected-row counts into booleans. The count path encodes the search type and the status
 * list as numbers before calling the data layer, while the list call passes them through as given.
 * Express records are looked up per order through the private GetExpressByID.
 */
using Model;
using System;
using System.Linq;

namespace BLL
{
    public class Order
    {
        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="status">状态</param>
        /// <param name="page">第几页</param>
        /// <param name="rows">每页条数</param>
        /// <param name="stime">开始日期</param>
        /// <param name="etime">结束日期</param>
        /// <param name="qtype">搜索类型</param>
        /// <param name="keyword">搜索词</param>
        /// <returns></returns>
        public GridModel GetOrderList(int[] status, int page, int rows, DateTime? stime, DateTime? etime, string qtype, string keyword)
        {
            GridModel gridmodel = new GridModel();
            gridmodel.total = GetOrderListCount(status, stime, etime, qtype, keyword);
            // The page number becomes a 1-based inclusive row range, so page 3 with 10 rows asks
            // for rows 21 to 30. Each projected row also carries ExpressInfo, fetched separately
            // for that order's Express value when rows is enumerated.
            gridmodel.rows = DAL.Order.GetOrderList(status, (page - 1) * rows + 1, page * rows, stime, etime, qtype, keyword).Select(m => new
            {
                ID = m.ID,
                OutTradeNo = m.OutTradeNo,
                Token = m.Token,
                CompanyName = m.CompanyName,
                Passengerphone = m.Passengerphone,
                Passenger = m.Passenger,
                Departurephone = m.Departurephone,
                Departure = m.Departure,
                Departureadcode = m.Departureadcode,
                Approach = m.Approach,
                Destinationadcode = m.Destinationadcode,
                Destination = m.Destination,
                Express = m.Express,
                ExpressInfo = this.GetExpressByID(m.Express),
                Expresscode = m.Expresscode,
                Status = m.Status,
                Remarks = m.Remarks
            });
            return gridmodel;
        }

        /// <summary>
        /// 根据关键词返回订单列表数量
        /// </summary>
        /// <param name="stime"></param>
        /// <param name="etime"></param>
        /// <param name="qtype"></param>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public int GetOrderListCount(int[] status, DateTime? stime, DateTime? etime, string qtype, string keyword)
        {
            // A search type outside the seven listed, including null, leaves the code at 0.
            int qtypeCode=0;
            switch(qtype){
                case "Order.OutTradeNo":qtypeCode=1;break;
                case "Order.Passenger":qtypeCode=2;break;
                case "Order.Departure":qtypeCode=3;break;
                case "Order.Approach":qtypeCode=4;break;
                case "Order.Destination":qtypeCode=5;break;
                case "Order.Expresscode":qtypeCode=6;break;
                case "Order.Remarks":qtypeCode=7;break;

            }
            // Each status becomes one bit, 2 raised to that status, and the bits are summed into a
            // mask. Statuses 1 and 3 give 2 + 8 = 10, and an empty array gives 0. A repeated
            // status is added again, so {1, 1} gives 4, the same as status 2 alone. A null array
            // throws from Count().
            int statusMask=0;
            for(int m=0;m<status.Count();m++){
                statusMask=statusMask+(int)Math.Pow(2,status[m]);            
            }
            return DAL.Order.GetOrderListCount(statusMask, stime, etime, qtypeCode, keyword);
        }

        /// <summary>
        /// 根据ID返回快递公司
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private Model.Express GetExpressByID(long? id)
        {
            return DAL.Express.GetExpressByID(id);
        }

        /// <summary>
        /// 根据ID获取订单
        /// </summary>
        /// <param name="ID">订单ID</param>
        /// <returns></returns>
        public Model.Order GetOrderByID(int ID)
        {
            Model.Order orderbyID = DAL.Order.GetOrderByID(ID);
            // Company is optional; when it is set, CompanyName is read from the express record
            // with that ID.
            if (orderbyID.Company!=null)
            {
                orderbyID.CompanyName = this.GetExpressByID(orderbyID.Company).Name;
            }
            // ExpressName is looked up on every call, whatever value Express holds.
            orderbyID.ExpressName = this.GetExpressByID(orderbyID.Express).Name;
            return orderbyID;
        }

        /// <summary>
        /// 增加订单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool AddOrder(Model.Order order)
        {
            // Fields are passed one by one in the order of the data layer's parameter list; the
            // result counts inserted rows, and more than zero means success.
            int orderCount = DAL.Order.AddOrder(order.OutTradeNo, order.Status, order.Token, order.Company, order.CompanyName, order.Passengerphone,
                                      order.Passenger, order.Departurephone, order.Departure, order.Departureadcode, order.Approach, order.Destinationadcode,
                                      order.Destination, order.StartDate, order.EndDate, order.Month, order.Express, order.Expresscode, order.Amount, 
                                      order.Account, order.Distributiontype, order.Createtime, order.Ordertime, order.Paytime, order.Remarks);
            return orderCount > 0 ? true : false;
        }

        /// <summary>
        /// 修改订单
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public bool UpdateOrder(Model.Order order)
        {
            // This uses the same field list as AddOrder, with ID in front to pick the row to
            // change.
            int orderCount = DAL.Order.UpdateOrder(order.ID, order.OutTradeNo, order.Status, order.Token, order.Company,
                                           order.CompanyName, order.Passengerphone, order.Passenger,order.Departurephone,
                                           order.Departure, order.Departureadcode, order.Approach, order.Destinationadcode,
                                           order.Destination, order.StartDate, order.EndDate, order.Month, order.Express,
                                           order.Expresscode, order.Amount, order.Account, order.Distributiontype, order.Createtime,
                                           order.Ordertime, order.Paytime, order.Remarks);
            return orderCount > 0 ? true : false;
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteOrder(int ID)
        {
            int orderCount;
            // A non-positive ID counts as zero deleted rows, so the call returns false without
            // reaching DAL.Order.
            if (ID <= 0)
            {
                orderCount = 0;
            }
            else
            {
                orderCount = DAL.Order.DeleteOrder(ID);
            }
            return orderCount > 0 ? true : false;
        }
    }
}
