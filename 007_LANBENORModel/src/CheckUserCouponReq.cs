/*
 * Request to check a user's coupons for a product. It carries the user and ticket, the product
 * type, a duration given as a count plus a unit, extra JSON text, the pay channel and the product
 * id under tags 0 to 7. WriteTo and Display follow that order, and ReadFrom reads each field back
 * from the same tag.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 检查用户券的请求
    */

    public sealed class CheckUserCouponReq : ProtocolStruct
    {
        //用户信息
        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        // 用户登录票据信息
        private AccountTicket _stAccountTicket;

        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        //商品类型，1-投顾
        private int _iSubjectType;

        public int iSubjectType
        {
            get { return _iSubjectType; }
            set { _iSubjectType = value; }
        }

        //时长数量
        private int _iNumber;

        /// <summary>
        /// The duration is iNumber in units of iNumberUnit. Example: iNumber 3 with iNumberUnit 2
        /// means three days, going by the unit codes below.
        /// </summary>
        public int iNumber
        {
            get { return _iNumber; }
            set { _iNumber = value; }
        }

        //时长单位，1-小时 2-天，3-周
        private int _iNumberUnit;

        public int iNumberUnit
        {
            get { return _iNumberUnit; }
            set { _iNumberUnit = value; }
        }

        //扩展字段
        private string _sCommExtraJson = string.Empty;

        /// <summary>
        /// Held as raw text; this class neither parses nor checks the JSON.
        /// </summary>
        public string sCommExtraJson
        {
            get { return _sCommExtraJson; }
            set { _sCommExtraJson = value; }
        }

        //支持的支付渠道
        private int _iPayChannel;

        public int iPayChannel
        {
            get { return _iPayChannel; }
            set { _iPayChannel = value; }
        }

        //商品ID
        private string _sSubjectId = string.Empty;

        public string sSubjectId
        {
            get { return _sSubjectId; }
            set { _sSubjectId = value; }
        }

        /// <summary>
        /// Nested user and ticket first, then the scalar fields in tag order up to the product id
        /// at tag 7.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iSubjectType, 2);
            _os.Write(iNumber, 3);
            _os.Write(iNumberUnit, 4);
            _os.Write(sCommExtraJson, 5);
            _os.Write(iPayChannel, 6);
            _os.Write(sSubjectId, 7);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            // Tags 2 and 3 are the only reads in these message classes that pass true as the third
            // argument; every other read passes false.
            iSubjectType = _is.Read(iSubjectType, 2, true);
            iNumber = _is.Read(iNumber, 3, true);
            // From tag 4 on, the reads pass false again, and the string fields start empty when no
            // value has been set.
            iNumberUnit = _is.Read(iNumberUnit, 4, false);
            sCommExtraJson = _is.Read(sCommExtraJson, 5, false);
            iPayChannel = _is.Read(iPayChannel, 6, false);
            sSubjectId = _is.Read(sSubjectId, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(iSubjectType, "iSubjectType");
            _ds.Display(iNumber, "iNumber");
            _ds.Display(iNumberUnit, "iNumberUnit");
            _ds.Display(sCommExtraJson, "sCommExtraJson");
            _ds.Display(iPayChannel, "iPayChannel");
            _ds.Display(sSubjectId, "sSubjectId");
        }
    }

}
