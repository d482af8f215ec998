/*
 * Holds one bar of a strategy K-line: a date string and a forward basis rise value. WriteTo and
 * ReadFrom place them at tags 0 and 1, and Display prints them in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 策略K线（用于远期期限结构K线）
    /// </summary>
    public sealed class StrategyKLineItem : ProtocolStruct
    {

        private string _sDate = string.Empty;
        /// <summary>
        /// 日期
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

        /// <summary>
        /// dRise is a double. The date stays as unvalidated text alongside it.
        /// </summary>
        private double _dRise;
        /// <summary>
        /// 远期基差涨跌幅
        /// </summary>
        public double dRise
        {
            get {
                return _dRise;
            }
            set {
                _dRise = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sDate, 0);
            _es.Write(dRise, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            dRise = _is.Read(dRise, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDate, l.ej(1628062214));
            _ds.Display(dRise, l.ej(1628099044));
        }

    }
}
