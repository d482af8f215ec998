/*
 * Summarizes one plate with its code and name, a security count and three float figures, encoded
 * under tags 0 to 5 in declaration order. ReadFrom restores each field from the same tag, and
 * Display prints them under their property names.
 */
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecMapPlateQuote : ProtocolStruct
    {
        private string m_sPlateCode = string.Empty;
        private string m_sPlateName = string.Empty;
        /// <summary>
        /// A 32-bit count. The float fields after it are single precision, so large amounts keep
        /// only about seven significant digits.
        /// </summary>
        private int m_iSecNum;
        private float m_fUpPct;
        private float m_fAmount;
        private float m_fMarketValue;

        public string sPlateCode
        {
            get { return m_sPlateCode; }
            set { m_sPlateCode = value; }
        }

        public string sPlateName
        {
            get { return m_sPlateName; }
            set { m_sPlateName = value; }
        }

        public int iSecNum
        {
            get { return m_iSecNum; }
            set { m_iSecNum = value; }
        }

        public float fUpPct
        {
            get { return m_fUpPct; }
            set { m_fUpPct = value; }
        }

        public float fAmount
        {
            get { return m_fAmount; }
            set { m_fAmount = value; }
        }

        public float fMarketValue
        {
            get { return m_fMarketValue; }
            set { m_fMarketValue = value; }
        }

        /// <summary>
        /// ReadFrom must use the same tag for each field; changing a field's type here without
        /// changing ReadFrom alters the wire encoding on one side only.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _tmpos63387 = new ProtocolEncodeStream(_os);
            _tmpos63387.Write(this.m_sPlateCode, 0);
            _tmpos63387.Write(this.m_sPlateName, 1);
            _tmpos63387.Write(this.m_iSecNum, 2);
            _tmpos63387.Write(this.m_fUpPct, 3);
            _tmpos63387.Write(this.m_fAmount, 4);
            _tmpos63387.Write(this.m_fMarketValue, 5);
        }

        /// <summary>
        /// Every Read passes in the field's current value along with its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sPlateCode = _is.Read(this.m_sPlateCode, 0, false);
            this.m_sPlateName = _is.Read(this.m_sPlateName, 1, false);
            this.m_iSecNum = _is.Read(this.m_iSecNum, 2, false);
            this.m_fUpPct = _is.Read(this.m_fUpPct, 3, false);
            this.m_fAmount = _is.Read(this.m_fAmount, 4, false);
            this.m_fMarketValue = _is.Read(this.m_fMarketValue, 5, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds63388 = new ProtocolDisplayer(_os, _level);
            _ds63388.Display(this.m_sPlateCode, "sPlateCode");
            _ds63388.Display(this.m_sPlateName, "sPlateName");
            _ds63388.Display(this.m_iSecNum, "iSecNum");
            _ds63388.Display(this.m_fUpPct, "fUpPct");
            _ds63388.Display(this.m_fAmount, "fAmount");
            _ds63388.Display(this.m_fMarketValue, "fMarketValue");
        }

    }
}
