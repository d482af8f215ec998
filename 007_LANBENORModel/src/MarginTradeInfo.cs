/*
 * Holds one dated pair of balances, a buy balance and a sell balance as floats. They are tagged 0
 * to 2 alike in WriteTo and ReadFrom, and Display prints each by property name.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MarginTradeInfo : ProtocolStruct
    {
        string date = string.Empty;                 /// <summary>日期</summary>          
        /// <summary>
        /// Both balances are float, so large values keep only about seven significant digits.
        /// </summary>
        float buyBalance;                           /// <summary>融资余额 单位万元</summary>     
        float sellBalance;                          /// <summary>融券余额（融券余额=融券标的股票卖出余量的总市值）单位万元</summary>   

        public string sDate
        {
            get { return date; }
            set { date = value; }
        }

        public float fBuyBalance
        {
            get { return buyBalance; }
            set { buyBalance = value; }
        }

        public float fSellBalance
        {
            get { return sellBalance; }
            set { sellBalance = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes the date string first, then both floats, under tags 0, 1 and 2.
            var output = new ProtocolEncodeStream(es);
            output.Write(sDate, 0);
            output.Write(fBuyBalance, 1);
            output.Write(fSellBalance, 2);
        }

        /// <summary>
        /// Reads sDate, then the two balances, assigning each result back over the current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            fBuyBalance = _is.Read(fBuyBalance, 1, false);
            fSellBalance = _is.Read(fSellBalance, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sDate, "sDate");
            pd.Display(fBuyBalance, "fBuyBalance");
            pd.Display(fSellBalance, "fSellBalance");
        }
    }
}
