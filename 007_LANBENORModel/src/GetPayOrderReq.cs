/*
 * Builds the request for an existing pay order from a user record, an account ticket, an order id
 * and a subject id, under tags 0 to 3. WriteTo, ReadFrom and Display all use that numbering and
 * order.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayOrderReq : ProtocolStruct
    {
        private UserInfo userInfo;
        private AccountTicket accountTicket;
        /// <summary>
        /// Both string fields start as string.Empty, so an unset order id or subject id is written
        /// as an empty string.
        /// </summary>
        private string orderId = string.Empty;
        private string subjectId = string.Empty;

        public string sOrderId
        {
            get
            {
                return this.orderId;
            }
            set
            {
                this.orderId = value;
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
        /// Tags 0 to 3 follow the property order; ReadFrom reads the same numbers into the same
        /// properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.stAccountTicket, 1);
            stream.Write(this.sOrderId, 2);
            stream.Write(this.sSubjectId, 3);
        }

        /// <summary>
        /// Every read here passes false. The two records are read by type and tag; the strings also
        /// hand in their current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sOrderId = _is.Read(this.sOrderId, 2, false);
            this.sSubjectId = _is.Read(this.sSubjectId, 3, false);
        }

        /// <summary>
        /// Reuses the l.ej arguments that the other requests use for stUserInfo, stAccountTicket
        /// and sSubjectId.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(0x610a4f51));
            displayer.Display<AccountTicket>(this.stAccountTicket, l.ej(0x610a4e31));
            displayer.Display(this.sOrderId, l.ej(0x610a72b0));
            displayer.Display(this.sSubjectId, l.ej(0x610a7501));
        }
    }
}
