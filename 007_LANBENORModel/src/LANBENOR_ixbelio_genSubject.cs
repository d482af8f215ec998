/*
 * Encodes and decodes a request that sends user info, an account ticket and a DtSubjectDetail at
 * tags 0 to 2, and a response that returns a subject ID string at tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GenSubjectIdReq : ProtocolStruct
    {
        public UserInfo stUserInfo { get { return _stUserInfo; } set { _stUserInfo = value; } }
        private UserInfo _stUserInfo;
        public AccountTicket stAccountTicket { get { return _stAccountTicket; } set { _stAccountTicket = value; } }
        private AccountTicket _stAccountTicket;
        /// <summary>
        /// stDetail has no initializer, so a new request holds its type's default until assigned.
        /// </summary>
        public DtSubjectDetail stDetail { get { return _stDetail; } set { _stDetail = value; } }
        private DtSubjectDetail _stDetail;

        public GenSubjectIdReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            // Tag 2 holds the detail struct after user info and ticket; ReadFrom and Display keep
            // the same 0, 1, 2 order.
            _os.Write(this.stDetail, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            // All three request fields are nested structs read by type alone, so ReadFrom replaces
            // each one with the decoded value.
            this.stDetail = _is.Read<DtSubjectDetail>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.stDetail, "stDetail");
        }
    }

    public sealed class GenSubjectIdRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts as an empty string, and ReadFrom passes that current value to Read with tag 0.
        /// </summary>
        public string sSubjectId { get { return _sSubjectId; } set { _sSubjectId = value; } }
        private string _sSubjectId = string.Empty;

        public GenSubjectIdRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sSubjectId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSubjectId = _is.Read(this.sSubjectId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sSubjectId, "sSubjectId");
        }
    }

}
