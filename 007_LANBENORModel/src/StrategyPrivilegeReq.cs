/*
 * Carries an account id at tag 0 and an on/off switch at tag 1. WriteTo, ReadFrom and Display
 * handle the two values in that order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求策略配信息的回包 cmd: 118
    /// </summary>
    public sealed class StrategyPrivilegeReq : ProtocolStruct
    {

        /// <summary>
        /// _sAccountId starts as string.Empty, so a request whose id is never assigned sends an
        /// empty id.
        /// </summary>
        private string _sAccountId = string.Empty;
        /// <summary>
        /// 用户Id
        /// </summary>
        public string sAccountId
        {
            get {
                return _sAccountId;
            }
            set {
                _sAccountId = value;
            }
        }

        /// <summary>
        /// iIsOn is an int, so values other than 0 and 1 are stored and sent unchanged.
        /// </summary>
        private int _iIsOn;
        /// <summary>
        /// 0:关闭 1:打开
        /// </summary>
        public int iIsOn
        {
            get {
                return _iIsOn;
            }
            set {
                _iIsOn = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sAccountId, 0);
            _es.Write(iIsOn, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sAccountId = _is.Read(sAccountId, 0, false);
            iIsOn = _is.Read(iIsOn, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAccountId, l.ej(1628065307));
            _ds.Display(iIsOn, l.ej(1628160944));
        }
    }
}
