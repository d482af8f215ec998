/*
 * Groups one trading day's orders for display. Convert copies the day's trading date, turns each
 * order into an OrderModel, and sets Display to a count text. New instances start expanded with an
 * empty order list.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.QuantPlatform
{
    public class TransactionDetailModel
    {
        private string _display;
        private string _date;
        private bool _isExpanded;
        private List<OrderModel> _orders;

        public TransactionDetailModel()
        {
            this.Orders = new List<OrderModel>();
            this.IsExpanded = true;
        }

        public string Display
        {
            get { return _display; }
            set { _display = value; }
        }

        public string Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; }
        }

        public List<OrderModel> Orders
        {
            get { return _orders; }
            set { _orders = value; }
        }


        public static TransactionDetailModel Convert(LANBENOR.Model.OnedayInfo onedayInfo)
        {
            if(onedayInfo==null)
            {
                // Null input gives null, so callers check the result before reading Orders.
                return null;
            }
            TransactionDetailModel model = new TransactionDetailModel
            {
                Date = onedayInfo.sTradingday
            };
            // A null vcOrder leaves Orders empty, and Display then reports 0 orders.
            onedayInfo?.vcOrder?.ForEach(order =>
            {
                var model2 = OrderModel.Convert(order);
                model.Orders.Add(model2);
            });
            // Three orders give 成交笔数：3笔.
            model.Display = string.Format("成交笔数：{0}笔", model.Orders.Count);
            return model;
        }

    }
}
