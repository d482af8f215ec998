/*
 * Builds a request with a UserInfo, an AccountTicket, iOpenDays, a list of coupon id strings,
 * iOpenType and iOpenAccountId, under tags 0 to 5. WriteTo and ReadFrom follow the same tag order,
 * and Display lists the fields the same way. iOpenType starts at 1 rather than 0, so a request
 * that never sets it still sends 1.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenMemberReq : ProtocolStruct
    {
        public OpenMemberReq()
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
        int _iOpenDays = default(int);
        public int iOpenDays
        {
            get { return _iOpenDays; }
            set { _iOpenDays = value; }
        }
        List<string> _vCouponId = default(List<string>);
        public List<string> vCouponId
        {
            get { return _vCouponId; }
            set { _vCouponId = value; }
        }
        /// <summary>
        /// This initial 1 is what WriteTo sends at tag 4 unless the caller changes it, and it is
        /// what ReadFrom passes as the current value on a new instance.
        /// </summary>
        int _iOpenType = 1;
        public int iOpenType
        {
            get { return _iOpenType; }
            set { _iOpenType = value; }
        }

        long _iOpenAccountId = default(long);
        public long iOpenAccountId
        {
            get { return _iOpenAccountId; }
            set { _iOpenAccountId = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(stUserInfo, 0);
            _stream.Write(stAccountTicket, 1);
            _stream.Write(iOpenDays, 2);
            _stream.Write<string>(vCouponId, 3);
            _stream.Write(iOpenType, 4);
            // iOpenAccountId is a long, but it goes through WriteUInt32 here and ReadUInt32 in
            // ReadFrom rather than the generic Write and Read; both sides must keep to that pair
            // at tag 5.
            _stream.WriteUInt32(iOpenAccountId, 5);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iOpenDays = _is.Read(iOpenDays, 2, false);
            vCouponId = _is.Read<string>(vCouponId, 3, false);
            iOpenType = _is.Read(iOpenType, 4, false);
            iOpenAccountId = (_is.ReadUInt32(iOpenAccountId, 5, false)) ;
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(stUserInfo, "stUserInfo");
            _displayer.Display(stAccountTicket, "stAccountTicket");
            _displayer.Display(iOpenDays, "iOpenDays");
            _displayer.Display(vCouponId, "vCouponId");
            _displayer.Display(iOpenType, "iOpenType");
            _displayer.Display(iOpenAccountId, "iOpenAccountId");
        }
    }
}
