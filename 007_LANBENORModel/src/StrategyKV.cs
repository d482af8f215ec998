/*
 * Pairs a trading-day string with a value string, both moved under tags 0 and 1 by WriteTo and
 * ReadFrom and printed by Display. The value is kept as text, and no number parsing happens in
 * this type. Copy returns a separate instance holding the same two strings.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 策略分时数据Item cmd: 100
    /// </summary>
    public sealed class StrategyKV : ProtocolStruct
    {

        /// <summary>
        /// The YYYYMMDD form is not checked; any text assigned here is written as-is.
        /// </summary>
        private string _sDate = string.Empty;
        /// <summary>
        /// 交易日，YYYYMMDD
        /// </summary>
        public string sDate
        {
            get {
                return _sDate;
            }
            set {
                _sDate = value;
            }
        }

        private string _sValue = string.Empty;
        /// <summary>
        /// 值
        /// </summary>
        public string sValue
        {
            get {
                return _sValue;
            }
            set {
                _sValue = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sDate, 0);
            _es.Write(sValue, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            sValue = _is.Read(sValue, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDate, l.ej(1628062214));
            _ds.Display(sValue, l.ej(1628071929));
        }

        /// <summary>
        /// The copy shares the two string references with the original. Strings are immutable, so
        /// the copy and the original still cannot change each other through these properties.
        /// </summary>
        public StrategyKV Copy()
        {
            return new StrategyKV() {
                sDate = this.sDate,
                sValue = this.sValue,
            };

        }

    }
}
