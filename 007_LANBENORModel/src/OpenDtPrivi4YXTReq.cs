/*
 * Builds a request from a UserInfo, an AccountTicket, two strings (sClassId and sOpenPhoneNum) and
 * a list of coupon id strings, bound to tags 0 through 4. WriteTo, ReadFrom and Display visit the
 * five fields in tag order, and each read pairs with its write by that tag. The nested structures
 * are read by type and tag alone, while the strings and the list pass their current values into
 * the read.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class OpenDtPrivi4YXTReq : ProtocolStruct
    {
        public OpenDtPrivi4YXTReq()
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
        string _sClassId = string.Empty;
        public string sClassId
        {
            get { return _sClassId; }
            set { _sClassId = value; }
        }
        string _sOpenPhoneNum = string.Empty;
        public string sOpenPhoneNum
        {
            get { return _sOpenPhoneNum; }
            set { _sOpenPhoneNum = value; }
        }
        /// <summary>
        /// Starts as null, unlike the two strings, which start empty; set it or run ReadFrom before
        /// using it.
        /// </summary>
        List<string> _vCouponId = default(List<string>);
        public List<string> vCouponId
        {
            get { return _vCouponId; }
            set { _vCouponId = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _stream = new ProtocolEncodeStream(es);
            _stream.Write(stUserInfo, 0);
            _stream.Write(stAccountTicket, 1);
            _stream.Write(sClassId, 2);
            _stream.Write(sOpenPhoneNum, 3);
            // The list is written with the generic Write<string> at tag 4 and read back with
            // Read<string> at the same tag.
            _stream.Write<string>(vCouponId, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            sClassId = _is.Read(sClassId, 2, false);
            sOpenPhoneNum = _is.Read(sOpenPhoneNum, 3, false);
            vCouponId = _is.Read<string>(vCouponId, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _displayer = new ProtocolDisplayer(_os, _level);
            _displayer.Display(stUserInfo, "stUserInfo");
            _displayer.Display(stAccountTicket, "stAccountTicket");
            _displayer.Display(sClassId, "sClassId");
            _displayer.Display(sOpenPhoneNum, "sOpenPhoneNum");
            _displayer.Display(vCouponId, "vCouponId");
        }
    }
}
