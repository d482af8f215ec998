/*
 * Converts back-test position and order records into flat display models. OneDayPositionModel
 * groups one trading day's positions, converted one by one through PositionModel.Convert, and adds
 * a count label. OrderModel copies an order's filled figures and turns its enum codes into text
 * through CommonEnumUtils. It also splits the symbol into exchange and code to fetch the
 * security's name and type flag from QuoteCore.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// Positions starts as an empty list and IsExpanded starts true, so each day begins expanded.
    /// </summary>
    public class OneDayPositionModel
    {
        public OneDayPositionModel()
        {
            Positions = new List<PositionModel>();
            m_IsSelected = true;
        }
        private string m_Display;
        public string Display
        {
            get => m_Display;
            set => m_Display = value;
        }

        private string m_Date;
        public string Date
        {
            get => m_Date;
            set => m_Date = value;
        }
        /// <summary>
        /// Backs IsExpanded despite its name. It is set true here and again in the constructor.
        /// </summary>
        private bool m_IsSelected = true;
        public bool IsExpanded
        {
            get => m_IsSelected;
            set => m_IsSelected = value;
        }

        private List<PositionModel> m_Positions;
        public List<PositionModel> Positions
        {
            get => m_Positions;
            set => m_Positions = value;
        }

        /// <summary>
        /// A null input gives null. A null vcPosition leaves Positions empty and Display "0条",
        /// while three positions give Display "3条".
        /// </summary>
        public static OneDayPositionModel Convert(OnedayInfo onedayInfo)
        {
            if (onedayInfo == null)
                return null;
            var d = new OneDayPositionModel();

            d.Date = onedayInfo.sTradingday;
            onedayInfo?.vcPosition?.ForEach(p0 =>
            {
                var pm = PositionModel.Convert(p0);
                d.Positions.Add(pm);
            });
            d.Display = d.Positions.Count + "条";
            return d;
        }
    }
    public class OrderModel
    {
        private string m_StockCode;

        public string StockCode
        {
            get => m_StockCode;
            set => m_StockCode = value;
        }

        private string m_StockName;

        public string StockName
        {
            get => m_StockName;
            set => m_StockName = value;
        }

        private string m_StockType;

        public string StockType
        {
            get => m_StockType;
            set => m_StockType = value;
        }

        private string m_Side;

        public string Side
        {
            get => m_Side;
            set => m_Side = value;
        }

        private string m_DateTime;

        public string DateTime
        {
            get => m_DateTime;
            set => m_DateTime = value;
        }

        private string m_Type;

        public string Type
        {
            get => m_Type;
            set => m_Type = value;
        }

        private double m_Vwap;

        public double Vwap
        {
            get => m_Vwap;
            set => m_Vwap = value;
        }

        private long m_Volume;

        public long Volume
        {
            get => m_Volume;
            set => m_Volume = value;
        }

        private double m_Amount;

        public double Amount
        {
            get => m_Amount;
            set => m_Amount = value;
        }

        private double m_Commission;

        public double Commission
        {
            get => m_Commission;
            set => m_Commission = value;
        }

        private string m_Status;

        public string Status
        {
            get => m_Status;
            set => m_Status = value;
        }

        /// <summary>
        /// Defaults to keUserSelfSelect, so a symbol that cannot be looked up still carries a
        /// non-zero type flag.
        /// </summary>
        private int m_TpFlag = (int)EConstCommon.keUserSelfSelect;

        public int TpFlag
        {
            get => m_TpFlag;
            set => m_TpFlag = value;
        }

        /// <summary>
        /// Requires a non-null order, since the initializer reads its fields first. updated_at is
        /// multiplied by 10000 before DateTimeUtil.GetDateTime, and the result is formatted as
        /// yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public static OrderModel Convert(Order order)
        {
            var s = new OrderModel()
            {
                Amount = order.filled_amount,
                Vwap = order.filled_vwap,
                Volume = order.filled_volume,
                Commission = order.filled_commission,
                Status = CommonEnumUtils.GetOrderStatus(order.status),
                Side = CommonEnumUtils.GetSide(order.side),
                Type = CommonEnumUtils.GetOrderType(order.order_type),
                DateTime = DateTimeUtil.GetDateTime(order.updated_at * 10000).ToString("yyyy-MM-dd HH:mm:ss")
            };
            // A symbol longer than three characters is split. The first two characters are the
            // exchange, the third is dropped, and the rest is the code, e.g. "XY.000001" gives
            // "XY" and "000001".
            if (!order.symbol.IsNull() && order != null && order.symbol?.Length > 3)
            {
                var acc = order.symbol.Remove(2, order.symbol.Length - 2); //交易所
                var code = order.symbol?.Remove(0, 3);//股票代码
                // If no security info is found, StockName stays null and TpFlag keeps its default.
                // A looked-up flag of 0 is replaced by keUserSelfSelect.
                var sec = QuoteCore.GetSecStatInfo(QuantHelper.GetDtSecCode(acc, code));
                if (sec != null)
                {
                    s.StockName = sec.sSecName;
                    s.TpFlag = sec.iTpFlag;
                }
                if (s.TpFlag == 0)
                {
                    s.TpFlag = (int)EConstCommon.keUserSelfSelect;
                }

                s.StockCode = code;
            }

            // Applies the same zero-flag rule to every order, including those whose symbol was too
            // short to look up.
            if (s.TpFlag == 0)
            {
                s.TpFlag = (int)EConstCommon.keUserSelfSelect;
            }
            return s;
        }
    }
}
