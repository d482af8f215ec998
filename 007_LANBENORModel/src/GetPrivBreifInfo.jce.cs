/*
 * Defines a request and a response message on ProtocolStruct. The request carries stUserInfo and a
 * list of strings, vDtCode. The response carries a string-to-string dictionary, mPrivBreifInfo.
 * WriteTo encodes the fields by numeric tag into a wrapped stream, ReadFrom decodes the same tags
 * into the properties, and Display lists them by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPrivBreifInfoReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        /// <summary>
        /// Null until set; it is written under tag 1 as it is.
        /// </summary>
        private List<string> _vDtCode = null;
        public GetPrivBreifInfoReq() { }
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
            // The list is read with an explicit string element type and its current value, and the
            // result replaces the field.
            this.vDtCode = _is.Read<string>(this.vDtCode, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.vDtCode, "vDtCode");
        }
    }

    public sealed class GetPrivBreifInfoRsp : ProtocolStruct
    {

        private Dictionary<string, string> _mPrivBreifInfo = null;
        public GetPrivBreifInfoRsp() { }
        public Dictionary<string, string> mPrivBreifInfo
        {
            get { return this._mPrivBreifInfo; }
            set { this._mPrivBreifInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            // Key and value types are both given explicitly as string, and ReadFrom uses the same
            // pair on tag 0.
            _es.Write<string, string>(this.mPrivBreifInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Returns the decoded dictionary into the field; any earlier contents are not merged,
            // only replaced by the assignment.
            this.mPrivBreifInfo = _is.Read<string, string>(this.mPrivBreifInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mPrivBreifInfo, "mPrivBreifInfo");
        }
    }
}
