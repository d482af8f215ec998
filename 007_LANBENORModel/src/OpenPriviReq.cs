/*
 * Builds a request from a UserInfo, an integer iPriviDays and a string sReason, under tags 0 to 2.
 * Unlike the other privilege requests here, it carries no AccountTicket, so iPriviDays sits at tag
 * 1 directly after the user info.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenPriviReq : ProtocolStruct
    {
        public OpenPriviReq()
        {
        }
        UserInfo _stUserInfo = default(UserInfo);
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        int _iPriviDays = default(int);
        public int iPriviDays
        {
            get { return _iPriviDays; }
            set { _iPriviDays = value; }
        }
        string _sReason = string.Empty;
        public string sReason
        {
            get { return _sReason; }
            set { _sReason = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(stUserInfo, 0);
            _stream.Write(iPriviDays, 1);
            _stream.Write(sReason, 2);
        }
        /// <summary>
        /// The UserInfo is read by type and tag alone, while iPriviDays and sReason pass their
        /// current values, 0 and an empty string on a new instance.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            iPriviDays = _is.Read(iPriviDays, 1, false);
            sReason = _is.Read(sReason, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(stUserInfo, "stUserInfo");
            _displayer.Display(iPriviDays, "iPriviDays");
            _displayer.Display(sReason, "sReason");
        }
    }
}
