/*
 * Turns a trading-core Position into a display row for a position grid. Convert copies the amounts
 * and prices and formats the update time. It splits the symbol into an exchange and a code, then
 * looks up the security's name, flag and type through QuoteCore.GetSecStatInfo.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using static LANBENOR.Utility.LoggerHelper;
using System;

namespace LANBENOR.Modules.QuantPlatform
{
    public class PositionModel
    {
        public PositionModel()
        {
            // 2 is the default flag. Convert also puts it back when the looked-up flag is 0.
            TpFlag = 2;
        }
        public string StockCode { get; set; }
        public string StockName { get; set; }
        public string StockType { get; set; }
        public string Side { get; set; }
        public string DateTime { get; set; }
        public double Price { get; set; }
        public double Vwap { get; set; }
        public double Fpnl { get; set; }
        public long Volume_today { get; set; }
        public double Amount { get; set; }
        public int TpFlag { get; set; }
        /// <summary>
        /// position must not be null, because the initializer reads its fields before any null
        /// check. updated_at is taken as milliseconds and scaled to ticks before formatting, and
        /// only the time of day (HH:mm:ss) is kept.
        /// </summary>
        public static PositionModel Convert(Position position)
        {
            PositionModel model = new PositionModel()
            {
                Amount = position.amount,
                Volume_today = position.available_today,
                Fpnl = position.fpnl,
                Side = CommonEnumUtils.GetPositionSide(position.side),
                Vwap = position.vwap,
                Price = position.price,
                DateTime = DateTimeUtil.GetDateTime(position.updated_at * TimeSpan.TicksPerMillisecond).ToString("HH:mm:ss")
            };

            // Symbols of three characters or fewer leave StockCode, StockName and StockType null.
            if (!string.IsNullOrEmpty(position?.symbol) && position != null && position.symbol?.Length > 3)
            {
                // Keeps the first two characters as the exchange and drops the first three for the
                // code. For example, "AB.123456" gives exch "AB" and code "123456".
                string exch = position?.symbol.Remove(2, position.symbol.Length - 2)??"";
                string sStockCode = position?.symbol?.Remove(0, 3)??"";
                string dtSecCode = QuantHelper.GetDtSecCode(exch, sStockCode);
                SecStatInfo secInfo = QuoteCore.GetSecStatInfo(dtSecCode);
                // When no security info is found, the name and type stay null but StockCode is
                // still set.
                if (secInfo != null)
                {
                    model.StockName = secInfo.sSecName;
                    model.TpFlag = secInfo.iTpFlag;
                    switch (ComponetConvert.GetSecType(dtSecCode))
                    {
                        case E_SEC_TYPE.ST_STOCK:
                            model.StockType = "股票";
                            break;
                        case E_SEC_TYPE.ST_ETF:
                            model.StockType = "ETF";
                            break;
                        case E_SEC_TYPE.ST_FUND:
                            model.StockType = "基金";
                            break;
                        case E_SEC_TYPE.ST_FUTURE:
                            model.StockType = "期货";
                            break;
                        case E_SEC_TYPE.ST_BOND:
                            model.StockType = "债券";
                            break;
                        // Boards and indexes get the same label.
                        case E_SEC_TYPE.ST_BOARD:
                        case E_SEC_TYPE.ST_INDEX:
                            model.StockType = "板块";
                            break;
                        default:
                            model.StockType = "其他";
                            break;
                    }
                }
                if (model.TpFlag == 0)
                {
                    model.TpFlag = 2;
                }
                model.StockCode = sStockCode;
            }
            return model;
        }
    }
}
