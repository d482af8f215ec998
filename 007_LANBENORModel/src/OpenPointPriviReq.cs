/*
 * Builds a request from a UserInfo, an AccountTicket, an integer eOpenType, a list of
 * OpenPointPriviItem entries, a list of coupon id strings and a long account id, tagged 0 to 5.
 * Each item in vItem brings its own iPriviType and iOpenDays, so one request can name several
 * entries. WriteTo and ReadFrom keep the same tag per property, and the account id goes through
 * the UInt32 methods in both directions, as in OpenMemberReq.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 积分开通特权请求
    /// </summary>
    public sealed class OpenPointPriviReq : ProtocolStruct
    {
        public OpenPointPriviReq()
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
        int _eOpenType = default(int);
        public int eOpenType
        {
            get { return _eOpenType; }
            set { _eOpenType = value; }
        }
        /// <summary>
        /// Both lists start as null, not empty; set them or run ReadFrom before reading their
        /// elements.
        /// </summary>
        List<OpenPointPriviItem> _vItem = default(List<OpenPointPriviItem>);
        public List<OpenPointPriviItem> vItem
        {
            get { return _vItem; }
            set { _vItem = value; }
        }
        List<string> _vCouponId = default(List<string>);
        public List<string> vCouponId
        {
            get { return _vCouponId; }
            set { _vCouponId = value; }
        }

        /// <summary>
        /// Held as a long, but WriteTo and ReadFrom move it with WriteUInt32 and ReadUInt32 at tag
        /// 5.
        /// </summary>
        long _iOpenAccountId = default(long);
        public long iOpenAccountId
        {
            get
            {
                return _iOpenAccountId;
            }
            set
            {
                _iOpenAccountId = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(stUserInfo, 0);
            _stream.Write(stAccountTicket, 1);
            _stream.Write(eOpenType, 2);
            _stream.Write<OpenPointPriviItem>(vItem, 3);
            _stream.Write<string>(vCouponId, 4);
            _stream.WriteUInt32(iOpenAccountId, 5);
        }
        /// <summary>
        /// The nested structures are read by type and tag only; every other field passes its
        /// current value into the read along with the tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            eOpenType = _is.Read(eOpenType, 2, false);
            vItem = _is.Read<OpenPointPriviItem>(vItem, 3, false);
            vCouponId = _is.Read<string>(vCouponId, 4, false);
            iOpenAccountId = (_is.ReadUInt32(iOpenAccountId, 5, false));
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(stUserInfo, "stUserInfo");
            _displayer.Display(stAccountTicket, "stAccountTicket");
            _displayer.Display(eOpenType, "eOpenType");
            _displayer.Display(vItem, "vItem");
            _displayer.Display(vCouponId, "vCouponId");
            _displayer.Display(iOpenAccountId, "iOpenAccountId");
        }
    }
}
