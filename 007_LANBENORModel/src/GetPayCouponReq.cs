/*
 * Builds the request for pay coupons out of three groups of fields. The first is the caller, a
 * user record and an account ticket. The second is the subject, given as its type, number, number
 * unit and id. The third is extra settings: a JSON string, a status and a pay channel. WriteTo
 * emits the nine properties under tags 0 to 8, ReadFrom reads those tags back into the same
 * properties, and Display prints them in the same order. A new field needs the same new tag in all
 * three methods.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayCouponReq : ProtocolStruct
    {
        private UserInfo userInfo;
        private AccountTicket accountTicket;
        /// <summary>
        /// The five int fields default to 0, so an unset subject type, number, unit, status or
        /// channel is still written as 0.
        /// </summary>
        private int subjectType;
        private int number;
        private int numberUnit;
        /// <summary>
        /// This and sSubjectId start as string.Empty, so neither string tag is written from a null
        /// field unless a caller assigns null.
        /// </summary>
        private string commExtraJson = string.Empty;
        private int status;
        private int payChannel;
        private string subjectId = string.Empty;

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

        public int iStatus
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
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

        /// <summary>
        /// Tags run 0 to 8 in declaration order of the request. The JSON string is at 5, before
        /// status at 6 and pay channel at 7, and ReadFrom expects exactly these numbers.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.stAccountTicket, 1);
            stream.Write(this.iSubjectType, 2);
            stream.Write(this.iNumber, 3);
            stream.Write(this.iNumberUnit, 4);
            stream.Write(this.sCommExtraJson, 5);
            stream.Write(this.iStatus, 6);
            stream.Write(this.iPayChannel, 7);
            stream.Write(this.sSubjectId, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The user record and account ticket are read by type and tag only, without the
            // current value that the scalar reads hand in.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            // Subject type (tag 2) and number (tag 3) are the only reads in this class that pass
            // true; the other seven pass false, so the flag is kept field by field.
            this.iSubjectType = _is.Read(this.iSubjectType, 2, true);
            this.iNumber = _is.Read(this.iNumber, 3, true);
            this.iNumberUnit = _is.Read(this.iNumberUnit, 4, false);
            this.sCommExtraJson = _is.Read(this.sCommExtraJson, 5, false);
            this.iStatus = _is.Read(this.iStatus, 6, false);
            this.iPayChannel = _is.Read(this.iPayChannel, 7, false);
            this.sSubjectId = _is.Read(this.sSubjectId, 8, false);
        }

        /// <summary>
        /// Prints one entry per property in tag order, each with an l.ej argument. A property with
        /// the same name in another message of this document uses the same l.ej argument, for
        /// example stUserInfo and stAccountTicket in every request that has them.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(0x610a4f51));
            displayer.Display<AccountTicket>(this.stAccountTicket, l.ej(0x610a4e31));
            displayer.Display(this.iSubjectType, l.ej(0x610a4ba6));
            displayer.Display(this.iNumber, l.ej(0x610a7548));
            displayer.Display(this.iNumberUnit, l.ej(0x610a753a));
            displayer.Display(this.sCommExtraJson, l.ej(0x610a7528));
            displayer.Display(this.iStatus, l.ej(0x610a4b93));
            displayer.Display(this.iPayChannel, l.ej(0x610a7513));
            displayer.Display(this.sSubjectId, l.ej(0x610a7501));
        }
    }
}
