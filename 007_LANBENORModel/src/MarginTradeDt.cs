/*
 * Holds one row keyed by a security code as a protocol struct, with two float figures and a string
 * for each of them, tags 0 to 4. WriteTo and ReadFrom walk the same five tags in the same order,
 * and Display prints each field by property name.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public sealed class MarginTradeDt : ProtocolStruct
    {
        string dtSecCode = string.Empty;            /// <summary>证券代码</summary>      
        /// <summary>
        /// The float and string versions of buy value and buy percent are separate fields. Nothing
        /// here keeps them consistent, so whoever fills the row sets both.
        /// </summary>
        float buyValue;                             /// <summary>买入金额</summary>     
        float buyPercent;                           /// <summary>买入比重</summary>     
        string sbuyValue = string.Empty;            /// <summary>买入金额相对字符串</summary>   
        string sbuyPercent = string.Empty;          /// <summary>买入比重相对字符串</summary>   

        public string sDtSecCode
        {
            get { return dtSecCode; }
            set { dtSecCode = value; }
        }

        public float fBuyValue
        {
            get { return buyValue; }
            set { buyValue = value; }
        }

        public float fBuyPercent
        {
            get { return buyPercent; }
            set { buyPercent = value; }
        }

        public string sBuyValue
        {
            get { return sbuyValue; }
            set { sbuyValue = value; }
        }

        public string sBuyPercent
        {
            get { return sbuyPercent; }
            set { sbuyPercent = value; }
        }

        /// <summary>
        /// Writes the code, the two floats, then the two strings under tags 0 to 4; ReadFrom must
        /// use the same tag for each property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var output = new ProtocolEncodeStream(es);
            output.Write(sDtSecCode, 0);
            output.Write(fBuyValue, 1);
            output.Write(fBuyPercent, 2);
            output.Write(sBuyValue, 3);
            output.Write(sBuyPercent, 4);
        }

        /// <summary>
        /// Each read passes the current value in and assigns the result, so all five properties are
        /// replaced from the stream.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            fBuyValue = _is.Read(fBuyValue, 1, false);
            fBuyPercent = _is.Read(fBuyPercent, 2, false);
            sBuyValue = _is.Read(sBuyValue, 3, false);
            sBuyPercent = _is.Read(sBuyPercent, 4, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            var pd = new ProtocolDisplayer(_os, _level);

            pd.Display(sDtSecCode, "sDtSecCode");
            pd.Display(fBuyValue, "fBuyValue");
            pd.Display(fBuyPercent, "fBuyPercent");
            pd.Display(sBuyValue, "sBuyValue");
            pd.Display(sBuyPercent, "sBuyPercent");
        }
    }
}
