/*
 * Represents one point on an income curve: a date string and the compounded yield as of the end of
 * that date. The two values use tags 0 and 1 in both WriteTo and ReadFrom, and Display prints them
 * in that order. Copy makes an independent duplicate of the point.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 收益曲线Item cmd: 102
    /// </summary>
    public sealed class StrategyIncomeItem : ProtocolStruct
    {

        /// <summary>
        /// The date is kept as text; no parsing or format check happens in this type.
        /// </summary>
        private string _sDate = string.Empty;
        /// <summary>
        /// 日期，对应 RequestStrategyTitle 中 filed_info 里面的 tradingdate 等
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

        private double _dYieldRate;
        /// <summary>
        /// 日期当天截止时间的收益率（复利）
        /// </summary>
        public double dYieldRate
        {
            get {
                return _dYieldRate;
            }
            set {
                _dYieldRate = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sDate, 0);
            _es.Write(dYieldRate, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDate = _is.Read(sDate, 0, false);
            dYieldRate = _is.Read(dYieldRate, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDate, l.ej(1628062214));
            _ds.Display(dYieldRate, l.ej(1628160816));
        }

        /// <summary>
        /// Builds a new item with the same date and yield. The date is an immutable string and the
        /// yield a double, so changing either property on the copy never changes the original.
        /// </summary>
        public StrategyIncomeItem Copy()
        {
            return new StrategyIncomeItem() {
                dYieldRate = this.dYieldRate,
                sDate = this.sDate,
            };
        }

    }
}
