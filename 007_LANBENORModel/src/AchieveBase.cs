/*
 * Holds one record of a stock code and name, buy and sell dates, days held and a profit ratio, and
 * moves it to and from the protocol streams. WriteTo emits the six fields under tags 0 to 5,
 * ReadFrom reads them back under the same tags, and Display prints them by name, so all three list
 * the fields in matching order. Fields start as empty strings and zeros, so a fresh instance
 * carries no null strings.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AchieveBase : ProtocolStruct
    {
        private string code = String.Empty;
        private string codeName = String.Empty;
        /// <summary>
        /// The dates are plain ints, and this class puts no format or range on them.
        /// </summary>
        private int buyDate = 0;
        private int sellDate = 0;
        private int holdStockDays = 0;
        private float profitRatio = 0f;

        public AchieveBase()
        {
        }

        public string sCode
        {
            get { return this.code; }
            set { this.code = value; }
        }
        public string sCodeName
        {
            get { return this.codeName; }
            set { this.codeName = value; }
        }
        public int iBuyDate
        {
            get { return this.buyDate; }
            set { this.buyDate = value; }
        }
        public int iSellData
        {
            get { return this.sellDate; }
            set { this.sellDate = value; }
        }
        public int iHoldStockDays
        {
            get { return this.holdStockDays; }
            set { this.holdStockDays = value; }
        }
        public float fProfitRatio
        {
            get { return this.profitRatio; }
            set { this.profitRatio = value; }
        }

        /// <summary>
        /// Each value is written with a fixed tag number, and ReadFrom passes the same numbers when
        /// reading, so renumbering one side alone would pair values with the wrong fields.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sCode, 0);
            _os.Write(this.sCodeName, 1);
            _os.Write(this.iBuyDate, 2);
            _os.Write(this.iSellData, 3);
            _os.Write(this.iHoldStockDays, 4);
            _os.Write(this.fProfitRatio, 5);
        }

        /// <summary>
        /// Each read passes the field's current value with its tag and stores whatever comes back,
        /// in tag order 0 to 5 as in WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sCode = _is.Read(this.sCode, 0, false);
            this.sCodeName = _is.Read(this.sCodeName, 1, false);
            this.iBuyDate = _is.Read(this.iBuyDate, 2, false);
            this.iSellData = _is.Read(this.iSellData, 3, false);
            this.iHoldStockDays = _is.Read(this.iHoldStockDays, 4, false);
            this.fProfitRatio = _is.Read(this.fProfitRatio, 5, false);
        }

        /// <summary>
        /// Labels are literal strings rather than being taken from the properties, so renaming a
        /// property does not update its label.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sCode, "sCode");
            _ds.Display(this.sCodeName, "sCodeName");
            _ds.Display(this.iBuyDate, "iBuyDate");
            _ds.Display(this.iSellData, "iSellData");
            _ds.Display(this.iHoldStockDays, "iHoldStockDays");
            _ds.Display(this.fProfitRatio, "fProfitRatio");
        }
    }
}
