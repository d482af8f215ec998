/*
 * Carries a single trading date, which WriteTo and ReadFrom move under tag 0 and Display prints.
 * StrategyInfoRsp also holds an iTradingDate at tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求策略配置信息 cmd: 103
    /// 策略已经下架，不推荐使用此接口
    /// </summary>
    public sealed class StrategyInfoReq : ProtocolStruct
    {

        /// <summary>
        /// The date defaults to 0, and WriteTo sends that 0 when nothing has been assigned.
        /// </summary>
        private int _iTradingDate;
        /// <summary>
        /// 日期
        /// </summary>
        public int iTradingDate
        {
            get {
                return _iTradingDate;
            }
            set {
                _iTradingDate = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iTradingDate, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTradingDate = _is.Read(iTradingDate, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iTradingDate, l.ej(1628051530));
        }

    }
}
