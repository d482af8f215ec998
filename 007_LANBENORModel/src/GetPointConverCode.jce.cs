/*
 * Defines a request and a response ProtocolStruct with properties over private fields. The request
 * sends stUserInfo, a count iGetNum and a flag bGetNew; the response returns a list of strings in
 * vCode. WriteTo encodes fields by numeric tag into a wrapped stream, ReadFrom decodes those tags,
 * and Display prints them by name.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPointConverCodeReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        /// <summary>
        /// Defaults to 10, so a request built without setting it writes 10 under tag 1.
        /// </summary>
        private int _iGetNum = 10;
        /// <summary>
        /// Defaults to false and is written under tag 2.
        /// </summary>
        private bool _bGetNew = false;
        public GetPointConverCodeReq() { }
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        public int iGetNum
        {
            get { return this._iGetNum; }
            set { this._iGetNum = value; }
        }
        public bool bGetNew
        {
            get { return this._bGetNew; }
            set { this._bGetNew = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.stUserInfo, 0);
            _es.Write(this.iGetNum, 1);
            _es.Write(this.bGetNew, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // The current value goes into the Read call with the tag; on a freshly built object
            // that value is the default of 10.
            this.iGetNum = _is.Read(this.iGetNum, 1, false);
            this.bGetNew = _is.Read(this.bGetNew, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iGetNum, "iGetNum");
            _ds.Display(this.bGetNew, "bGetNew");
        }
    }

    public sealed class GetPointConverCodeRsp : ProtocolStruct
    {

        private List<string> _vCode = null;
        public GetPointConverCodeRsp() { }
        public List<string> vCode
        {
            get { return this._vCode; }
            set { this._vCode = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.vCode, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The element type is given explicitly as string; the decoded list replaces whatever
            // vCode held, null included.
            this.vCode = _is.Read<string>(this.vCode, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vCode, "vCode");
        }
    }
}
