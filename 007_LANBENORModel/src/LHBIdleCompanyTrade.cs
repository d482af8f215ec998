/*
 * Describes one company's net buying within a listing: its code and name, a reason type and a net
 * buy balance, encoded under tags 0 to 3. WriteTo, ReadFrom and Display walk the four fields in
 * the same order. Every field has a starting value, so none is null before it is set or read.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBIdleCompanyTrade : ProtocolStruct
    {
        private string companyCode = String.Empty;
        private string companyName = String.Empty;
        /// <summary>
        /// The reason type is a plain int, and no mapping to named values or range check happens
        /// here.
        /// </summary>
        private int reasonType = 0;
        /// <summary>
        /// The net balance is stored as given and may be negative; nothing here derives it from buy
        /// and sell amounts.
        /// </summary>
        private double netBuyBalance = 0.0;
        public string sCompanyCode
        {
            get { return companyCode; }
            set { companyCode = value; }
        }

        public string sCompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public int eReasonType
        {
            get { return reasonType; }
            set { reasonType = value; }
        }

        public double dNetBuyBalance
        {
            get { return netBuyBalance; }
            set { netBuyBalance = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sCompanyCode, 0);
            _os.Write(this.sCompanyName, 1);
            _os.Write(this.eReasonType, 2);
            _os.Write(this.dNetBuyBalance, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCompanyCode = _is.Read(this.sCompanyCode, 0, false);
            this.sCompanyName = _is.Read(this.sCompanyName, 1, false);
            this.eReasonType = _is.Read(this.eReasonType, 2, false);
            // The balance is the last field read, under tag 3.
            this.dNetBuyBalance = (double)_is.Read((double)this.dNetBuyBalance, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCompanyCode, "sCompanyCode");
            _ds.Display(this.sCompanyName, "sCompanyName");
            _ds.Display(this.eReasonType, "eReasonType");
            _ds.Display(this.dNetBuyBalance, "dNetBuyBalance");
        }
    }
}
