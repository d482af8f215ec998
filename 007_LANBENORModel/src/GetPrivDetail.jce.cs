/*
 * Holds a request and a response ProtocolStruct. The request has the same shape as the brief-info
 * request: stUserInfo at tag 0 and the string list vDtCode at tag 1. The response maps strings to
 * PrivInfo structs in mPrivInfo at tag 0. WriteTo encodes by tag into a wrapped stream, ReadFrom
 * decodes the same tags, and Display prints each field by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPrivDetailReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        private List<string> _vDtCode = null;
        public GetPrivDetailReq() { }
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        public List<string> vDtCode
        {
            get { return this._vDtCode; }
            set { this._vDtCode = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.stUserInfo, 0);
            _es.Write(this.vDtCode, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // The element type is stated explicitly, and the current list is passed in with tag 1.
            this.vDtCode = _is.Read<string>(this.vDtCode, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.vDtCode, "vDtCode");
        }
    }

    public sealed class GetPrivDetailRsp : ProtocolStruct
    {

        /// <summary>
        /// Null until set or decoded; values are PrivInfo structs rather than the plain strings of
        /// the brief-info response.
        /// </summary>
        private Dictionary<string, PrivInfo> _mPrivInfo = null;
        public GetPrivDetailRsp() { }
        public Dictionary<string, PrivInfo> mPrivInfo
        {
            get { return this._mPrivInfo; }
            set { this._mPrivInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            // The generic arguments string and PrivInfo must match those in ReadFrom, since both
            // sides name them explicitly.
            _es.Write<string, PrivInfo>(this.mPrivInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mPrivInfo = _is.Read<string, PrivInfo>(this.mPrivInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mPrivInfo, "mPrivInfo");
        }
    }
}
