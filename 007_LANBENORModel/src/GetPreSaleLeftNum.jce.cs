/*
 * Pairs a request and a response ProtocolStruct. The request sends stUserInfo and iSubjectType,
 * and the response returns one int, iLeftNum. WriteTo writes fields under numeric tags into a
 * wrapped encode stream, ReadFrom reads the same tags, and Display prints them by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetPreSaleLeftNumReq : ProtocolStruct
    {

        private UserInfo _stUserInfo = null;
        /// <summary>
        /// Defaults to 1, not 0, so an unset request still writes 1 under tag 1.
        /// </summary>
        private int _iSubjectType = 1;
        public GetPreSaleLeftNumReq() { }
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        public int iSubjectType
        {
            get { return this._iSubjectType; }
            set { this._iSubjectType = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.stUserInfo, 0);
            _es.Write(this.iSubjectType, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            // The current value, 1 on a new object, is passed into Read with tag 1, and the
            // returned value is stored.
            this.iSubjectType = _is.Read(this.iSubjectType, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.iSubjectType, "iSubjectType");
        }
    }

    public sealed class GetPreSaleLeftNumRsp : ProtocolStruct
    {

        /// <summary>
        /// Starts at 0 and is the response's only field, written and read under tag 0.
        /// </summary>
        private int _iLeftNum = 0;
        public GetPreSaleLeftNumRsp() { }
        public int iLeftNum
        {
            get { return this._iLeftNum; }
            set { this._iLeftNum = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(this.iLeftNum, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iLeftNum = _is.Read(this.iLeftNum, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iLeftNum, "iLeftNum");
        }
    }
}
