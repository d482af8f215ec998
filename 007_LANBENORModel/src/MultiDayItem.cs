/*
 * Holds one trading day of price data: its date, its previous close and a list of per-minute
 * StockItems. One constructor takes these ready-made. The other builds them from an RtMinDesc by
 * walking its trend points in order and measuring each one against the point before it, and
 * CalcVolumnRaiseStatus sets the up, down or flat flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public class MultiDayItem
    {
        #region properties
        private DateTime m_day;
        public DateTime Day
        {
            get { return m_day; }
            set { m_day = value; }
        }

        private double m_preClose;
        public double PreClose
        {
            get { return m_preClose; }
            set { m_preClose = value; }
        }

        private List<StockItem> m_stockItems;
        public List<StockItem> StockItems
        {
            get { return m_stockItems; }
            set { m_stockItems = value; }
        }
        #endregion

        #region constructor

        public MultiDayItem(string yyyyMMdd, double preClose, List<StockItem> items)
        {
            // ParseExact throws FormatException unless the text is exactly in yyyyMMdd form.
            Day = DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.CurrentCulture);
            PreClose = preClose;
            StockItems = items;
        }

        public MultiDayItem(RtMinDesc rtMinDesc)
        {
            // A null source leaves Day at DateTime.MinValue, PreClose at 0 and StockItems null.
            if (rtMinDesc == null) return;

            Day = DateTime.ParseExact(rtMinDesc.sDate, "yyyyMMdd", CultureInfo.CurrentCulture);
            PreClose = rtMinDesc.fPreClose;
            var items = rtMinDesc.vTrendDesc;
            if (items.IsNull()) return;

            // The first point is compared with the previous close, and each later point with the
            // last non-null point. For example, a previous close of 10 and a first price of 10.5
            // give a ValueChange of 0.05.
            var prePrice = rtMinDesc.fPreClose;
            var preAveragePrice = 0.0;
            List<StockItem> stockItems = new List<StockItem>();
            TrendDesc item;
            for (int i = 0; i < items.Count; i++)
            {
                StockItem stockItem = null;
                item = items[i];
                if (item != null)
                {
                    item.iTradeDate = Convert.ToInt32(rtMinDesc.sDate);
                    var data = DateTimeUtil.GetDateTime(item.iTradeDate, item.iMinute);
                    // ValueChange falls back to 0 when the reference price is 0, and
                    // AveragePriceChange is 0 for index 0.
                    stockItem = new StockItem
                    {
                        Date = data,
                        Value = item.fNow,
                        ValueChange = prePrice != 0 ? (item.fNow - prePrice) / prePrice : 0,
                        Volumn = item.lNowvol,
                        Turnover = item.fAmount,
                        IsRaise = CalcVolumnRaiseStatus(item.fNow, prePrice, data),
                        AveragePrice = item.fAverage,
                        AveragePriceChange = (i != 0) ? (item.fAverage - preAveragePrice) / preAveragePrice : 0,
                        TotalVolumn = item.lTotalvol,
                        TotalTurnover = item.fTotalAmount
                    };

                    prePrice = item.fNow;
                    preAveragePrice = item.fAverage;
                    stockItems.Add(stockItem);
                }
            }
            StockItems = stockItems;
        }

        public static bool? CalcVolumnRaiseStatus(double now, double prePrice, DateTime date)
        {
            // The 9:30 point and any unchanged price get null. Otherwise a higher price gives true
            // and a lower one gives false; for example, 10.2 against 10.0 at 9:31 gives true.
            if (date.Hour == 9 && date.Minute == 30)
            {
                return null;
            }
            if (now == prePrice)
            {
                return null;
            }
            else if (now > prePrice)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
