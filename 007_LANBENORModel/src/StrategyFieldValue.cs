/*
 * Holds one typed field value. iFieldId identifies the field, and iType says which of four slots
 * applies: integer, floating point, string or custom. Nothing here ties the populated slot to
 * iType. WriteTo and ReadFrom always move all four slots, under tags 2–5, alongside the type and
 * id at tags 0–1.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 策略详情请求包含字段 cmd 117
    /// </summary>
    public sealed class StrategyFieldValue : ProtocolStruct
    {

        private int _iType;
        /// <summary>
        /// 0：整数，1：浮点数，2：字符串，3：custom
        /// </summary>
        public int iType
        {
            get {
                return _iType;
            }
            set {
                _iType = value;
            }
        }

        private int _iFieldId;
        /// <summary>
        /// 字段Id
        /// </summary>
        public int iFieldId
        {
            get {
                return _iFieldId;
            }
            set {
                _iFieldId = value;
            }
        }

        /// <summary>
        /// Example: a floating-point field would carry iType 1 with dDoubValue set. iIntValue stays
        /// 0 and sStrValue stays empty, and both are still written under tags 2 and 4.
        /// </summary>
        private long _iIntValue;
        /// <summary>
        /// 整数的值
        /// </summary>
        public long iIntValue
        {
            get {
                return _iIntValue;
            }
            set {
                _iIntValue = value;
            }
        }

        private double _dDoubValue;
        /// <summary>
        /// 浮点数的值
        /// </summary>
        public double dDoubValue
        {
            get {
                return _dDoubValue;
            }
            set {
                _dDoubValue = value;
            }
        }

        private string _sStrValue = string.Empty;
        /// <summary>
        /// 字符串的值
        /// </summary>
        public string sStrValue
        {
            get {
                return _sStrValue;
            }
            set {
                _sStrValue = value;
            }
        }

        /// <summary>
        /// _cCustValue starts null and is filled only by assignment or by the generic
        /// Read&lt;CustomFieldValue&gt; call in ReadFrom.
        /// </summary>
        private CustomFieldValue _cCustValue;
        /// <summary>
        /// 自定义字段的值
        /// </summary>
        public CustomFieldValue cCustValue
        {
            get {
                return _cCustValue;
            }
            set {
                _cCustValue = value;
            }
        }

        /// <summary>
        /// Writes all six properties under tags 0–5 in declaration order, whatever value iType
        /// holds.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iType, 0);
            _es.Write(iFieldId, 1);
            _es.Write(iIntValue, 2);
            _es.Write(dDoubValue, 3);
            _es.Write(sStrValue, 4);
            _es.Write(cCustValue, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iType = _is.Read(iType, 0, false);
            iFieldId = _is.Read(iFieldId, 1, false);
            iIntValue = _is.Read(iIntValue, 2, false);
            dDoubValue = _is.Read(dDoubValue, 3, false);
            sStrValue = _is.Read(sStrValue, 4, false);
            cCustValue = _is.Read<CustomFieldValue>(5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iType, l.ej(1628063021));
            _ds.Display(iFieldId, l.ej(1628055923));
            _ds.Display(iIntValue, l.ej(1628160882));
            _ds.Display(dDoubValue, l.ej(1628160866));
            _ds.Display(sStrValue, l.ej(1628160849));
            _ds.Display(cCustValue, l.ej(1628160833));
        }

    }
}
