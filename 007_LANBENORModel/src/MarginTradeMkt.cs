/*
 * Holds one dated market row with a margin balance and a buy value as floats, under tags 0 to 2.
 * The fields are read and written in the same order and printed by property name.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MarginTradeMkt : ProtocolStruct
    {
        string opDate = string.Empty;               /// <summary>日期</summary>          
        float marginBalance;                        /// <summary>融资余额 单位万元</summary>     
        /// <summary>
        /// Per their notes, the balance and the buy value are in different units, so the two floats
        /// cannot be compared as stored.
        /// </summary>
        float buyValue;                             /// <summary>融资交易买入额(元)</summary>   

        public string sOpDate
        {
            get { return opDate; }
            set { opDate = value; }
        }

        public float fMarginBalance
        {
            get { return marginBalance; }
            set { marginBalance = value; }
        }

        public float fBuyValue
        {
            get { return buyValue; }
            set { buyValue = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);
            output.Write(sOpDate, 0);
            output.Write(fMarginBalance, 1);
            output.Write(fBuyValue, 2);
        }

        /// <summary>
        /// Each read passes the current value in and takes the decoded one back, replacing all
        /// three fields.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sOpDate = _is.Read(sOpDate, 0, false);
            fMarginBalance = _is.Read(fMarginBalance, 1, false);
            fBuyValue = _is.Read(fBuyValue, 2, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sOpDate, "sOpDate");
            pd.Display(fMarginBalance, "fMarginBalance");
            pd.Display(fBuyValue, "fBuyValue");
        }
    }
}
