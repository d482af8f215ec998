/*
 * Carries a response holding a result number and a list of YiyaSubscribeInfoNode entries, under
 * tags 0 and 1. WriteTo, ReadFrom and Display all take the result first and then the list.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaGetAllSubscribeInfoRsp : ProtocolStruct
    {
        private int result;
        /// <summary>
        /// Null until set or read. The list type is not defined in this document.
        /// </summary>
        private List<YiyaSubscribeInfoNode> allSubscribeInfo;

        public YiyaGetAllSubscribeInfoRsp()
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

        public List<YiyaSubscribeInfoNode> vecAllSubscribeInfo
        {
            get
            {
                return this.allSubscribeInfo;
            }
            set
            {
                this.allSubscribeInfo = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            protocolEncodeStream.Write(this.iResult, 0);
            // Casting to ICollection picks the collection overload, which writes the list under
            // tag 1.
            protocolEncodeStream.Write<YiyaSubscribeInfoNode>((ICollection<YiyaSubscribeInfoNode>) this.vecAllSubscribeInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iResult = _is.Read(this.iResult, 0, false);
            // The current list is passed in and the returned list replaces the field reference.
            this.vecAllSubscribeInfo = _is.Read<YiyaSubscribeInfoNode>(this.vecAllSubscribeInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            // Uses the same label argument as iResult in YiyaMeishiGetShopRsp.
            protocolDisplayer.Display(this.iResult, l.ej(1628071818));
            protocolDisplayer.Display<YiyaSubscribeInfoNode>(this.vecAllSubscribeInfo, l.ej(1628174938));
        }
    }
}
