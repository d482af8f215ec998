/*
 * Carries a FAQ card response: a type number, a title, a list of YiyaFaqCardContentNode items and
 * a list of picture URLs. WriteTo and ReadFrom use tags 0 to 3 in that order, and Display follows
 * them. Each content node carries its own string list at its own tag 1. The title is the only
 * field here that starts non-null; the two lists start null.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaFaqCardRsp : ProtocolStruct
    {
        private int type;
        /// <summary>
        /// Null until set or read. Each node is a YiyaFaqCardContentNode that wraps one list of
        /// strings.
        /// </summary>
        private List<YiyaFaqCardContentNode> contentNode;
        /// <summary>
        /// A plain list of strings, written as a collection under tag 3.
        /// </summary>
        private List<string> picUrls;
        private string title = string.Empty;

        public YiyaFaqCardRsp()
        {
        }

        public int iType
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public string sTitle
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public List<YiyaFaqCardContentNode> vecContentNode
        {
            get
            {
                return this.contentNode;
            }
            set
            {
                this.contentNode = value;
            }
        }

        public List<string> vPicUrls
        {
            get
            {
                return this.picUrls;
            }
            set
            {
                this.picUrls = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // The type is written first at tag 0 and the title at tag 1, which matches the order
            // ReadFrom reads them.
            protocolEncodeStream.Write(this.iType, 0);
            protocolEncodeStream.Write(this.sTitle, 1);
            // Casting to ICollection picks the collection overload, which writes every node under
            // tag 2.
            protocolEncodeStream.Write<YiyaFaqCardContentNode>((ICollection<YiyaFaqCardContentNode>) this.vecContentNode, 2);
            protocolEncodeStream.Write<string>((ICollection<string>) this.vPicUrls, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iType = _is.Read(this.iType, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            // The existing list is passed in and the returned list replaces the field reference.
            // The same pattern is used for the picture URLs at tag 3.
            this.vecContentNode = _is.Read<YiyaFaqCardContentNode>(this.vecContentNode, 2, false);
            this.vPicUrls = _is.Read<string>(this.vPicUrls, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.iType, l.ej(1628063021));
            protocolDisplayer.Display(this.sTitle, l.ej(1628061802));
            protocolDisplayer.Display<YiyaFaqCardContentNode>(this.vecContentNode, l.ej(1628175330));
            protocolDisplayer.Display<string>(this.vPicUrls, l.ej(1628175309));
        }
    }
}
