/*
 * Holds one value whose kind is chosen by eValueType. The int, double and string slots are all
 * carried and encoded, but Value and DisplayValue read only the slot that matches the type code.
 * WriteTo and ReadFrom move all four fields under tags 0 to 3 whatever the type is, and Display
 * prints them all.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class ValueInfo : ProtocolStruct
    {
        /// <summary>
        /// Type code for the value. It starts at -1 until it is set or decoded. Any code other than
        /// the double, int and string members makes Value and DisplayValue return null.
        /// </summary>
        private int _valueType = -1;
        private int _intValue = 0;

        private double _doubleValue = 0.0;
        private string _stringValue = string.Empty;

        #region Function

        /// <summary>
        /// Scales the numeric slot by multiple and passes the product, together with digit, to
        /// NumberExtensions.ConvertToChineseUnitNumberEx. For example, iOut 12345 with multiple
        /// 0.01 passes 123.45. A string value is returned unchanged, and digit and multiple are
        /// ignored.
        /// </summary>
        public object DisplayValue(int digit, double multiple)
        {
            switch ((E_DATA_TYPE_DEF)eValueType)
            {
                case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_DOUBLE:
                    return NumberExtensions.ConvertToChineseUnitNumberEx(dOut * multiple, false, false, true, digit);
                case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_INT:
                    return NumberExtensions.ConvertToChineseUnitNumberEx(iOut * multiple, false, false, true, digit);
                case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_STRING:
                    return sOut;
                case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_UNKNOWN:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the slot chosen by eValueType, boxed as object and not scaled. Callers must
        /// allow for null.
        /// </summary>
        public object Value
        {
            get
            {
                switch ((E_DATA_TYPE_DEF)eValueType)
                {
                    case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_DOUBLE:
                        return this.dOut;
                    case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_INT:
                        return this.iOut;
                    case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_STRING:
                        return this.sOut;
                    case E_DATA_TYPE_DEF.E_DATA_TYPE_DEF_UNKNOWN:
                    default:
                        return null;
                }
            }
        }
        #endregion

        #region Properties
        public int eValueType
        {
            get { return this._valueType; }
            set { this._valueType = value; }
        }

        /// <summary>
        /// 整型数据，返回数值实际值
        /// </summary>
        public int iOut
        {
            get { return this._intValue; }
            set { this._intValue = value; }
        }

        public double dOut
        {
            get { return this._doubleValue; }
            set { this._doubleValue = value; }
        }

        public string sOut
        {
            get { return this._stringValue; }
            set { this._stringValue = value; }
        }
        #endregion

        #region ProtocolStruct 成员

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream oout = new ProtocolEncodeStream(es);
            oout.Write(this.eValueType, 0);
            oout.Write(this.iOut, 1);
            oout.Write(this.dOut, 2);
            oout.Write(this.sOut, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eValueType = _is.Read(this.eValueType, 0, false);
            this.iOut = _is.Read(this.iOut, 1, false);
            // The decoded value is cast to double before it is stored.
            this.dOut = (double)_is.Read(this.dOut, 2, false);
            this.sOut = _is.Read(this.sOut, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eValueType, "eValueType");
            _ds.Display(this.iOut, "iOut");
            _ds.Display(this.dOut, "dOut");
            _ds.Display(this.sOut, "sOut");
        }
        #endregion
    }
}
