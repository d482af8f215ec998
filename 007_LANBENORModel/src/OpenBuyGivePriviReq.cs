/*
 * Builds a request carrying a UserInfo, an AccountTicket and two integers, iPriviType and
 * iPriviDays, under tags 0 to 3. WriteTo and ReadFrom must keep the same tag for each property,
 * and Display lists the four fields in that order.
 */
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenBuyGivePriviReq : ProtocolStruct
    {
        public OpenBuyGivePriviReq()
        {
        }
        UserInfo _stUserInfo = default(UserInfo);
        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        AccountTicket _stAccountTicket = default(AccountTicket);
        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }
        int _iPriviType = default(int);
        public int iPriviType
        {
            get { return _iPriviType; }
            set { _iPriviType = value; }
        }
        int _iPriviDays = default(int);
        public int iPriviDays
        {
            get { return _iPriviDays; }
            set { _iPriviDays = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            // The nested structures go through the same Write call as the integers, at tags 0 and
            // 1, ahead of the plain fields.
            _stream.Write(stUserInfo, 0);
            _stream.Write(stAccountTicket, 1);
            _stream.Write(iPriviType, 2);
            _stream.Write(iPriviDays, 3);
        }
        /// <summary>
        /// Unlike the integer reads, the UserInfo and AccountTicket reads take only a tag and the
        /// flag, with no current value passed in.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iPriviType = _is.Read(iPriviType, 2, false);
            iPriviDays = _is.Read(iPriviDays, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(stUserInfo, "stUserInfo");
            _displayer.Display(stAccountTicket, "stAccountTicket");
            _displayer.Display(iPriviType, "iPriviType");
            _displayer.Display(iPriviDays, "iPriviDays");
        }
    }
}
