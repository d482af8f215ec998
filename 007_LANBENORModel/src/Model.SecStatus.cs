/*
 * Defines a request carrying requester info and a list of string codes, and a response holding a
 * dictionary from string keys to lists of SecStatusInfo. Each class writes fields by ascending
 * tag, reads them under the same tags and prints them in tag order.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取领域当前状态的请求
    /// </summary>
    public sealed class GetSecStatusReq : ProtocolStruct
    {
        private UserInfo stUserInfoField;
        /// <summary>
        /// 请求者信息
        /// </summary>
        public UserInfo stUserInfo { get { return stUserInfoField; } set { stUserInfoField = value; } }

        /// <summary>
        /// Starts null. Duplicate codes in the list are not removed here, and an empty list is
        /// passed on as empty.
        /// </summary>
        private List<string> vDtCodeField = null;
        /// <summary>
        /// 领域股票组合id
        /// </summary>
        public List<string> vDtCode { get { return vDtCodeField; } set { vDtCodeField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(vDtCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // Replaces the list reference with what Read returns for tag 1.
            this.vDtCode = _is.Read(this.vDtCode, 1, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.vDtCode, "vDtCode");
        }
    }

    /// <summary>
    ///获取领域当前状态的响应
    /// </summary>
    public sealed class GetSecStatusRsp : ProtocolStruct
    {
        /// <summary>
        /// Keys are unique because a Dictionary cannot hold a key twice. Each value is a list, so
        /// one key can carry several SecStatusInfo entries.
        /// </summary>
        private Dictionary<string, List<SecStatusInfo>> mSecStatusField = null;

        public Dictionary<string, List<SecStatusInfo>> mSecStatus { get { return mSecStatusField; } set { mSecStatusField = value; } }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mSecStatus, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The whole dictionary reference is replaced by the result of Read for tag 0.
            this.mSecStatus = _is.Read(this.mSecStatus, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mSecStatus, "mSecStatus");
        }
    }

}
