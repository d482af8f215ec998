/*
 * Describes one security with its code, name, coordinates, a suspension flag, several float
 * figures and two integer unit codes, fourteen fields in all. WriteTo, ReadFrom and Display each
 * walk these fields in the same order under tags 0 to 13. Adding a field means giving it the next
 * unused tag in all three methods.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecMapSecItem : ProtocolStruct
    {
        private string m_sDtSecCode = string.Empty;
        private string m_sSecName = string.Empty;
        /// <summary>
        /// Decoded through the Read&lt;T&gt;(tag, false) overload rather than from its current
        /// value.
        /// </summary>
        private SecCoordsInfo m_stCoords;
        private float m_fValue;
        /// <summary>
        /// The only bool field; ReadFrom decodes it through the object overload of Read.
        /// </summary>
        private bool m_bSuspended;
        private float m_fNow;
        private float m_fRate;
        private float m_fAmout;
        private float m_fTotalmarketvalue;
        private float m_fMainFundIn;
        private float m_fIncome;
        private float m_fProfit;
        /// <summary>
        /// Unit codes kept as plain ints; the class attaches no meaning to their values.
        /// </summary>
        private int m_eOPUnit;
        private int m_eProfitUnit;

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        public string sSecName
        {
            get { return m_sSecName; }
            set { m_sSecName = value; }
        }

        public SecCoordsInfo stCoords
        {
            get { return m_stCoords; }
            set { m_stCoords = value; }
        }

        public float fValue
        {
            get { return m_fValue; }
            set { m_fValue = value; }
        }

        public bool bSuspended
        {
            get { return m_bSuspended; }
            set { m_bSuspended = value; }
        }

        public float fNow
        {
            get { return m_fNow; }
            set { m_fNow = value; }
        }

        public float fRate
        {
            get { return m_fRate; }
            set { m_fRate = value; }
        }

        public float fAmout
        {
            get { return m_fAmout; }
            set { m_fAmout = value; }
        }

        public float fTotalmarketvalue
        {
            get { return m_fTotalmarketvalue; }
            set { m_fTotalmarketvalue = value; }
        }

        public float fMainFundIn
        {
            get { return m_fMainFundIn; }
            set { m_fMainFundIn = value; }
        }

        public float fIncome
        {
            get { return m_fIncome; }
            set { m_fIncome = value; }
        }

        public float fProfit
        {
            get { return m_fProfit; }
            set { m_fProfit = value; }
        }

        public int eOPUnit
        {
            get { return m_eOPUnit; }
            set { m_eOPUnit = value; }
        }

        public int eProfitUnit
        {
            get { return m_eProfitUnit; }
            set { m_eProfitUnit = value; }
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos29359 = new ProtocolEncodeStream(_os);
            _tmpos29359.Write(this.m_sDtSecCode, 0);
            _tmpos29359.Write(this.m_sSecName, 1);
            _tmpos29359.Write(this.m_stCoords, 2);
            _tmpos29359.Write(this.m_fValue, 3);
            // The flag goes through the same Write call pattern as the numeric fields, under tag
            // 4.
            _tmpos29359.Write(this.m_bSuspended, 4);
            _tmpos29359.Write(this.m_fNow, 5);
            _tmpos29359.Write(this.m_fRate, 6);
            _tmpos29359.Write(this.m_fAmout, 7);
            _tmpos29359.Write(this.m_fTotalmarketvalue, 8);
            _tmpos29359.Write(this.m_fMainFundIn, 9);
            _tmpos29359.Write(this.m_fIncome, 10);
            _tmpos29359.Write(this.m_fProfit, 11);
            _tmpos29359.Write(this.m_eOPUnit, 12);
            _tmpos29359.Write(this.m_eProfitUnit, 13);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sDtSecCode = _is.Read(this.m_sDtSecCode, 0, false);
            this.m_sSecName = _is.Read(this.m_sSecName, 1, false);
            this.m_stCoords = _is.Read<SecCoordsInfo>(2, false);
            this.m_fValue = _is.Read(this.m_fValue, 3, false);
            // The flag is boxed, passed to the object overload of Read and cast back. The cast
            // throws InvalidCastException if that overload returns anything other than a boxed
            // bool.
            this.m_bSuspended = (bool)_is.Read((object)this.m_bSuspended, 4, false);
            this.m_fNow = _is.Read(this.m_fNow, 5, false);
            this.m_fRate = _is.Read(this.m_fRate, 6, false);
            this.m_fAmout = _is.Read(this.m_fAmout, 7, false);
            this.m_fTotalmarketvalue = _is.Read(this.m_fTotalmarketvalue, 8, false);
            this.m_fMainFundIn = _is.Read(this.m_fMainFundIn, 9, false);
            this.m_fIncome = _is.Read(this.m_fIncome, 10, false);
            this.m_fProfit = _is.Read(this.m_fProfit, 11, false);
            // Kept as ints on the wire, so unknown unit codes pass through unchanged.
            this.m_eOPUnit = _is.Read(this.m_eOPUnit, 12, false);
            this.m_eProfitUnit = _is.Read(this.m_eProfitUnit, 13, false);
        }

        /// <summary>
        /// Prints all fourteen fields, bSuspended included, in tag order.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds29360 = new ProtocolDisplayer(_os, _level);
            _ds29360.Display(this.m_sDtSecCode, "sDtSecCode");
            _ds29360.Display(this.m_sSecName, "sSecName");
            _ds29360.Display(this.m_stCoords, "stCoords");
            _ds29360.Display(this.m_fValue, "fValue");
            _ds29360.Display(this.m_bSuspended, "bSuspended");
            _ds29360.Display(this.m_fNow, "fNow");
            _ds29360.Display(this.m_fRate, "fRate");
            _ds29360.Display(this.m_fAmout, "fAmout");
            _ds29360.Display(this.m_fTotalmarketvalue, "fTotalmarketvalue");
            _ds29360.Display(this.m_fMainFundIn, "fMainFundIn");
            _ds29360.Display(this.m_fIncome, "fIncome");
            _ds29360.Display(this.m_fProfit, "fProfit");
            _ds29360.Display(this.m_eOPUnit, "eOPUnit");
            _ds29360.Display(this.m_eProfitUnit, "eProfitUnit");
        }

    }
}
