/*
 * Encodes and decodes a query whose request sends a 64-bit account ID at tag 0 and a nested
 * UserInfo at tag 1, and whose response returns an int-to-int map at tag 0. The map field starts
 * null because it has no initializer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAccountPushButtonReq : ProtocolStruct
    {
        /// <summary>
        /// Declared Int64, unlike the int account IDs in the token and unionid responses, so the
        /// Int64 overloads of Write and Read handle tag 0.
        /// </summary>
        public Int64 iAccountId { get { return _iAccountId; } set { _iAccountId = value; } }
        private Int64 _iAccountId;
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        private UserInfo _stUserInfo;

        public GetAccountPushButtonReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iAccountId, 0);
            _os.Write(this.stUserInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iAccountId = _is.Read(this.iAccountId, 0, false);
            this.stUserInfo = _is.Read<UserInfo>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iAccountId, "iAccountId");
            _ds.Display(this.stUserInfo, "stUserInfo");
        }
    }

    public sealed class GetAccountPushButtonRsp : ProtocolStruct
    {
        public Dictionary<int, int> mMsgPushButton { get { return _mMsgPushButton; } set { _mMsgPushButton = value; } }
        private Dictionary<int, int> _mMsgPushButton;

        public GetAccountPushButtonRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Both generic arguments are given as int, which keeps Write, Read and Display on the
            // same key and value types for tag 0.
            _os.Write<int, int>(this.mMsgPushButton, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mMsgPushButton = _is.Read<int, int>(this.mMsgPushButton, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int, int>(this.mMsgPushButton, "mMsgPushButton");
        }
    }

}
