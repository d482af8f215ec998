/*
 * Builds the request for a pay order id, with thirteen properties under tags 0 to 12. Like the
 * coupon request, it starts with a user record, an account ticket, a subject type and a number. It
 * then adds a PayOrderExtra record, a list of coupon codes, a reward amount, an advisor id and a
 * head image string. WriteTo, ReadFrom and Display walk the same tags in the same order, so a
 * change to one must be mirrored in the other two. The shared fields do not keep the coupon
 * request's numbering, so tags cannot be copied between the two classes.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayOrderIdReq : ProtocolStruct
    {
        private UserInfo userInfo;
        private AccountTicket accountTicket;
        private int subjectType;
        private int number;
        /// <summary>
        /// Written at tag 4, between the number and the number unit.
        /// </summary>
        private PayOrderExtra extra;
        private int numberUnit;
        private int payChannel;
        /// <summary>
        /// Null until assigned or decoded, since no initializer creates the list; it travels at tag
        /// 7.
        /// </summary>
        private List<string> couponCodes;
        /// <summary>
        /// The three string fields start as string.Empty, so an unset JSON string, subject id or
        /// head image is written as an empty string, not null.
        /// </summary>
        private string commExtraJson = string.Empty;
        private string subjectId = string.Empty;
        /// <summary>
        /// The four int fields (subject type, number, unit, channel) and these two default to 0 on
        /// a new object.
        /// </summary>
        private int rewardAmount;
        private int advisorId;
        private string headImage = string.Empty;

        public int iAdvisorId
        {
            get
            {
                return this.advisorId;
            }
            set
            {
                this.advisorId = value;
            }
        }

        public int iNumber
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }

        public int iNumberUnit
        {
            get
            {
                return this.numberUnit;
            }
            set
            {
                this.numberUnit = value;
            }
        }

        public int iPayChannel
        {
            get
            {
                return this.payChannel;
            }
            set
            {
                this.payChannel = value;
            }
        }

        public int iRewardAmount
        {
            get
            {
                return this.rewardAmount;
            }
            set
            {
                this.rewardAmount = value;
            }
        }

        public int iSubjectType
        {
            get
            {
                return this.subjectType;
            }
            set
            {
                this.subjectType = value;
            }
        }

        public string sCommExtraJson
        {
            get
            {
                return this.commExtraJson;
            }
            set
            {
                this.commExtraJson = value;
            }
        }

        public string sHeadImage
        {
            get
            {
                return this.headImage;
            }
            set
            {
                this.headImage = value;
            }
        }

        public string sSubjectId
        {
            get
            {
                return this.subjectId;
            }
            set
            {
                this.subjectId = value;
            }
        }

        public AccountTicket stAccountTicket
        {
            get
            {
                return this.accountTicket;
            }
            set
            {
                this.accountTicket = value;
            }
        }

        public PayOrderExtra stExtra
        {
            get
            {
                return this.extra;
            }
            set
            {
                this.extra = value;
            }
        }

        public UserInfo stUserInfo
        {
            get
            {
                return this.userInfo;
            }
            set
            {
                this.userInfo = value;
            }
        }

        public List<string> vCouponCode
        {
            get
            {
                return this.couponCodes;
            }
            set
            {
                this.couponCodes = value;
            }
        }

        /// <summary>
        /// The numbering differs from GetPayCouponReq. Number unit is tag 5 here but 4 there, pay
        /// channel is 6 here but 7 there, the JSON string is 8 versus 5, and the subject id is 9
        /// versus 8. Each class must keep its own table.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.stAccountTicket, 1);
            stream.Write(this.iSubjectType, 2);
            stream.Write(this.iNumber, 3);
            stream.Write(this.stExtra, 4);
            stream.Write(this.iNumberUnit, 5);
            stream.Write(this.iPayChannel, 6);
            // The explicit string type argument writes the coupon code list, matching Read<string>
            // and Display<string> at tag 7.
            stream.Write<string>(this.vCouponCode, 7);
            stream.Write(this.sCommExtraJson, 8);
            stream.Write(this.sSubjectId, 9);
            stream.Write(this.iRewardAmount, 10);
            stream.Write(this.iAdvisorId, 11);
            stream.Write(this.sHeadImage, 12);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            // As in the coupon request, subject type (tag 2) and number (tag 3) are the only reads
            // that pass true; the remaining eleven pass false.
            this.iSubjectType = _is.Read(this.iSubjectType, 2, true);
            this.iNumber = _is.Read(this.iNumber, 3, true);
            // PayOrderExtra at tag 4 is read by type and tag alone, like the user record and
            // account ticket.
            this.stExtra = _is.Read<PayOrderExtra>(4, false);
            this.iNumberUnit = _is.Read(this.iNumberUnit, 5, false);
            this.iPayChannel = _is.Read(this.iPayChannel, 6, false);
            // The current list, possibly null, goes into Read, and its result replaces the field.
            this.vCouponCode = _is.Read<string>(this.vCouponCode, 7, false);
            this.sCommExtraJson = _is.Read(this.sCommExtraJson, 8, false);
            this.sSubjectId = _is.Read(this.sSubjectId, 9, false);
            this.iRewardAmount = _is.Read(this.iRewardAmount, 10, false);
            this.iAdvisorId = _is.Read(this.iAdvisorId, 11, false);
            this.sHeadImage = _is.Read(this.sHeadImage, 12, false);
        }

        /// <summary>
        /// Prints all thirteen properties in tag order. Shared names such as iNumber, iNumberUnit,
        /// iPayChannel and sCommExtraJson reuse the l.ej arguments of the coupon request.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(0x610a4f51));
            displayer.Display<AccountTicket>(this.stAccountTicket, l.ej(0x610a4e31));
            displayer.Display(this.iSubjectType, l.ej(0x610a4ba6));
            displayer.Display(this.iNumber, l.ej(0x610a7548));
            displayer.Display<PayOrderExtra>(this.stExtra, l.ej(0x610a10f4));
            displayer.Display(this.iNumberUnit, l.ej(0x610a753a));
            displayer.Display(this.iPayChannel, l.ej(0x610a7513));
            displayer.Display<string>(this.vCouponCode, l.ej(0x610a3b44));
            displayer.Display(this.sCommExtraJson, l.ej(0x610a7528));
            displayer.Display(this.sSubjectId, l.ej(0x610a7501));
            displayer.Display(this.iRewardAmount, l.ej(0x610a3b32));
            displayer.Display(this.iAdvisorId, l.ej(0x610a3b1e));
            displayer.Display(this.sHeadImage, l.ej(0x610a1056));
        }
    }
}
