/*
 * Holds the strategy-list reply as a single list of IntelliPickStockEx at tag 0. WriteTo and
 * ReadFrom move that list, and Display prints it.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 策略列表回包 cmd: 314
    /// </summary>
    public sealed class StrategyListRsp : ProtocolStruct
    {

        /// <summary>
        /// _vtDaySec starts null and stays null until it is assigned or read from tag 0.
        /// </summary>
        private List<IntelliPickStockEx> _vtDaySec;
        /// <summary>
        /// 策略列表
        /// </summary>
        public List<IntelliPickStockEx> vtDaySec
        {
            get {
                return _vtDaySec;
            }
            set {
                _vtDaySec = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(vtDaySec, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtDaySec = _is.Read(vtDaySec, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtDaySec, l.ej(1628061051));
        }

    }
}
