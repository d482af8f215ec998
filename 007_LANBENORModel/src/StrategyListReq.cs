/*
 * Requests a strategy list. It carries a nested UserInfo at tag 0 and a ranking type at tag 1, and
 * WriteTo, ReadFrom and Display handle them in that order. The UserInfo is read back through the
 * generic Read<UserInfo> overload rather than by passing a current value.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取策略列表的请求 cmd: 314
    /// </summary>
    public sealed class StrategyListReq : ProtocolStruct
    {

        /// <summary>
        /// _stUserInfo starts null, and WriteTo passes along whatever is assigned, including null.
        /// </summary>
        private UserInfo _stUserInfo;
        /// <summary>
        /// 从UserLogin中获取UserInfo
        /// </summary>
        public UserInfo stUserInfo
        {
            get {
                return _stUserInfo;
            }
            set {
                _stUserInfo = value;
            }
        }

        /// <summary>
        /// eRankType is a plain int, so any value is accepted and sent unchanged.
        /// </summary>
        private int _eRankType;
        /// <summary>
        /// 排序依据
        /// </summary>
        public int eRankType
        {
            get {
                return _eRankType;
            }
            set {
                _eRankType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(stUserInfo, 0);
            _es.Write(eRankType, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            eRankType = _is.Read(eRankType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, l.ej(1628065617));
            _ds.Display(eRankType, l.ej(1628160960));
        }

    }
}
