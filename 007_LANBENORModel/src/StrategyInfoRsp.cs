/*
 * Holds the reply for strategy configuration: a trading date at tag 0 and a list of StrategyInfo
 * at tag 1. Both are written, read and displayed in that order. Each StrategyInfo in vInfo carries
 * only its tag 0–11 fields across the wire, not its display-side properties.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求策略配置信息的回包 cmd: 103
    /// 策略已经下架，不推荐使用此接口
    /// </summary>
    public sealed class StrategyInfoRsp : ProtocolStruct
    {

        private int _iTradingDate;
        /// <summary>
        /// 交易日期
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

        /// <summary>
        /// _vInfo starts null and stays null until it is assigned or read, so check it before
        /// enumerating.
        /// </summary>
        private List<StrategyInfo> _vInfo;
        /// <summary>
        /// 策略信息
        /// </summary>
        public List<StrategyInfo> vInfo
        {
            get {
                return _vInfo;
            }
            set {
                _vInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iTradingDate, 0);
            _es.Write(vInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iTradingDate = _is.Read(iTradingDate, 0, false);
            vInfo = _is.Read(vInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iTradingDate, l.ej(1628051530));
            _ds.Display(vInfo, l.ej(1628061589));
        }

    }

}
