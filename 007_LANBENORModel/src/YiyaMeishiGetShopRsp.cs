/*
 * Carries a response for looking up a shop: a result number, a tips string and a nested
 * YiyaMeishiShopInfo struct. The shop field is declared before the tips, but the tags put the
 * result at 0, the tips at 1 and the shop at 2. All three methods follow that tag order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaMeishiGetShopRsp : ProtocolStruct
    {
        private int result;
        /// <summary>
        /// Null until set or read. The tips string below starts empty.
        /// </summary>
        private YiyaMeishiShopInfo shopInfo;
        private string tips = string.Empty;

        public YiyaMeishiGetShopRsp()
        {
        }

        public int iResult
        {
            get
            {
                return this.result;
            }
            set
            {
                this.result = value;
            }
        }

        public string sTips
        {
            get
            {
                return this.tips;
            }
            set
            {
                this.tips = value;
            }
        }

        public YiyaMeishiShopInfo stShopInfo
        {
            get
            {
                return this.shopInfo;
            }
            set
            {
                this.shopInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // Written in tag order: result at 0, tips at 1, then the shop struct at 2.
            protocolEncodeStream.Write(this.iResult, 0);
            protocolEncodeStream.Write(this.sTips, 1);
            // The cast to ProtocolStruct picks the Write overload for nested structs.
            protocolEncodeStream.Write((ProtocolStruct) this.stShopInfo, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iResult = _is.Read(this.iResult, 0, false);
            this.sTips = _is.Read(this.sTips, 1, false);
            // The shop struct is read with Read<T>(tag, false), which takes no current value.
            this.stShopInfo = _is.Read<YiyaMeishiShopInfo>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iResult, l.ej(1628071818));
            protocolDisplayer.Display(this.sTips, l.ej(1628122545));
            protocolDisplayer.Display<YiyaMeishiShopInfo>(this.stShopInfo, l.ej(1628174861));
        }
    }
}
