/*
 * Builds a status query for a pay order from an app id, an inner order id and a pay type. WriteTo,
 * ReadFrom and Display walk them in that order under tags 0 to 2.
 */
namespace LANBENOR.Model
{
    using System.Runtime.CompilerServices;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayOrderStatusReq : ProtocolStruct
    {
        private int payType;
        /// <summary>
        /// The two strings start as string.Empty, so an unset app id or inner order id is written
        /// as an empty string.
        /// </summary>
        private string appId = string.Empty;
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

        public string sAppId
        {
            get
            {
                return this.appId;
            }
            set
            {
                this.appId = value;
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

        /// <summary>
        /// Unlike the other requests here, this one has no user record or account ticket: the app
        /// id takes tag 0 and the inner order id tag 1.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sAppId, 0);
            stream.Write(this.sInnerOrderId, 1);
            stream.Write(this.iPayType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The app id and inner order id reads pass true, while the pay type read at tag 2
            // passes false.
            this.sAppId = _is.Read(this.sAppId, 0, true);
            this.sInnerOrderId = _is.Read(this.sInnerOrderId, 1, true);
            this.iPayType = _is.Read(this.iPayType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sAppId, l.ej(0x610a4f40));
            displayer.Display(this.sInnerOrderId, l.ej(0x610a1045));
            // Shares its l.ej argument for iPayType with GetOrderPayResultReq.
            displayer.Display(this.iPayType, l.ej(0x610a3fe1));
        }
    }
}
