/*
 * Carries one request made of a user record, an account ticket, a pay type number and an inner
 * order id, and moves it to and from the protocol streams. WriteTo emits the four properties under
 * tags 0 to 3. ReadFrom reads those same tags back into the same properties, and Display prints
 * them in the same order. The tag numbers are what tie the three methods together, so adding or
 * renumbering a field means changing all three.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetOrderPayResultReq : ProtocolStruct
    {
        private UserInfo userInfo;
        private AccountTicket accountTicket;
        private int payType;
        /// <summary>
        /// Starts as string.Empty, so WriteTo has a non-null string for tag 3 even when no id was
        /// assigned.
        /// </summary>
        private string innerOrderId = string.Empty;

        public int iPayType
        {
            get
            {
                return this.payType;
            }
            set
            {
                this.payType = value;
            }
        }

        public string sInnerOrderId
        {
            get
            {
                return this.innerOrderId;
            }
            set
            {
                this.innerOrderId = value;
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
        /// Fields go out in ascending tag order, 0 to 3, the same numbers ReadFrom asks for.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.stUserInfo, 0);
            stream.Write(this.stAccountTicket, 1);
            stream.Write(this.iPayType, 2);
            stream.Write(this.sInnerOrderId, 3);
        }

        /// <summary>
        /// The two nested records are read by type and tag alone, while the int and the string also
        /// hand their current value to Read; every read here passes false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.iPayType = _is.Read(this.iPayType, 2, false);
            this.sInnerOrderId = _is.Read(this.sInnerOrderId, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display<UserInfo>(this.stUserInfo, l.ej(0x610a4f51));
            displayer.Display<AccountTicket>(this.stAccountTicket, l.ej(0x610a4e31));
            displayer.Display(this.iPayType, l.ej(0x610a3fe1));
            displayer.Display(this.sInnerOrderId, l.ej(0x610a1045));
        }
    }
}
