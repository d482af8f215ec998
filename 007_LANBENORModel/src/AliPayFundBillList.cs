/*
 * Carries a funding channel name and two float amounts, encodes them under tags 0 to 2, decodes
 * the same tags, and prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class AliPayFundBillList : ProtocolStruct
    {
        private string m_fund_channel = string.Empty;
        /// <summary>
        /// Both amounts are single-precision floats starting at 0, so values with many decimal
        /// digits can be rounded when stored.
        /// </summary>
        private float m_amount;
        private float m_real_amount;

        public string fund_channel
        {
            get { return m_fund_channel; }
            set { m_fund_channel = value; }
        }

        public float amount
        {
            get { return m_amount; }
            set { m_amount = value; }
        }

        public float real_amount
        {
            get { return m_real_amount; }
            set { m_real_amount = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(fund_channel, 0);
            _es.Write(amount, 1);
            _es.Write(real_amount, 2);
        }
        /// <summary>
        /// Reads tags 0 to 2 back into the same properties that WriteTo wrote from, so the two
        /// methods have to change together.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            fund_channel = _is.Read(fund_channel, 0, false);
            amount = _is.Read(amount, 1, false);
            real_amount = _is.Read(real_amount, 2, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(fund_channel, "fund_channel");
            _ds.Display(amount, "amount");
            _ds.Display(real_amount, "real_amount");
        }
    };
};
