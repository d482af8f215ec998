/*
 * Carries a FAQ response: a list of YiyaFaqNode entries, a special type number and a request type
 * number, under tags 0, 1 and 2. WriteTo, ReadFrom and Display handle them in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaFaqRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until set or read. Each element is a YiyaFaqNode carrying three strings and a node
        /// type.
        /// </summary>
        private List<YiyaFaqNode> faqNode;
        private int specialType;
        /// <summary>
        /// Starts at 13000, so a new instance writes 13000 at tag 2 unless the property is changed
        /// first.
        /// </summary>
        private int requestType = 13000;

        public YiyaFaqRsp()
        {
        }

        public List<YiyaFaqNode> vecFaqNode
        {
            get
            {
                return this.faqNode;
            }
            set
            {
                this.faqNode = value;
            }
        }

        public int iSpecialType
        {
            get
            {
                return this.specialType;
            }
            set
            {
                this.specialType = value;
            }
        }

        public int iRequestType
        {
            get
            {
                return this.requestType;
            }
            set
            {
                this.requestType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // The cast to ICollection picks the collection overload, which writes the node list
            // under tag 0.
            protocolEncodeStream.Write<YiyaFaqNode>((ICollection<YiyaFaqNode>) this.vecFaqNode, 0);
            protocolEncodeStream.Write(this.iSpecialType, 1);
            protocolEncodeStream.Write(this.iRequestType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vecFaqNode = _is.Read<YiyaFaqNode>(this.vecFaqNode, 0, false);
            this.iSpecialType = _is.Read(this.iSpecialType, 1, false);
            // The current request type, 13000 on a new instance, is passed in and the returned
            // value replaces it.
            this.iRequestType = _is.Read(this.iRequestType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display<YiyaFaqNode>(this.vecFaqNode, l.ej(1628175245));
            protocolDisplayer.Display(this.iSpecialType, l.ej(1628174972));
            protocolDisplayer.Display(this.iRequestType, l.ej(1628118123));
        }
    }
}
