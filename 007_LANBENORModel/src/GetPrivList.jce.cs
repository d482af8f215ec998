/*
 * Defines a request carrying only stUserInfo and a response holding mPrivInfo, a dictionary from
 * string to lists of PrivInfo. Both are ProtocolStruct types. WriteTo encodes each field under a
 * numeric tag into a wrapped stream, ReadFrom decodes the same tag, and Display prints the field
 * by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPrivListReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        public GetPrivListReq() { }
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.stUserInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
        }
    }

    public sealed class GetPrivListRsp : ProtocolStruct
    {

        /// <summary>
        /// Each key maps to a whole list of PrivInfo, where GetPrivDetailRsp maps each key to a
        /// single one.
        /// </summary>
        private Dictionary<string, List<PrivInfo>> _mPrivInfo = null;
        public GetPrivListRsp() { }
        public Dictionary<string, List<PrivInfo>> mPrivInfo
        {
            get { return this._mPrivInfo; }
            set { this._mPrivInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            // The only field is written under tag 1, not 0, and ReadFrom also uses tag 1, so
            // anything encoding or decoding this message has to agree on tag 1.
            _es.Write<string, List<PrivInfo>>(this.mPrivInfo, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both generic arguments are given explicitly, including the nested List<PrivInfo>;
            // the decoded map replaces the field.
            this.mPrivInfo = _is.Read<string, List<PrivInfo>>(this.mPrivInfo, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mPrivInfo, "mPrivInfo");
        }
    }
}
