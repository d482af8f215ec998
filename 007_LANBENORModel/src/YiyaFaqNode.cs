/*
 * Holds one FAQ entry: a text string, a read string, an extra string and a node type number, under
 * tags 0 to 3. YiyaFaqRsp holds a list of these. The node type field is declared first, but its
 * property is declared last and its tag is 3, after the three strings.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaFaqNode : ProtocolStruct
    {
        /// <summary>
        /// Starts at 0. It sits at tag 3, not tag 0, even though it is declared first.
        /// </summary>
        private int nodeType;
        /// <summary>
        /// The three strings start empty rather than null, so they have values to write without
        /// being set.
        /// </summary>
        private string textInfo = string.Empty;
        private string readInfo = string.Empty;
        private string extraInfo = string.Empty;

        public YiyaFaqNode()
        {
        }

        public string sTextInfo
        {
            get
            {
                return this.textInfo;
            }
            set
            {
                this.textInfo = value;
            }
        }

        public string sReadInfo
        {
            get
            {
                return this.readInfo;
            }
            set
            {
                this.readInfo = value;
            }
        }

        public string sExtraInfo
        {
            get
            {
                return this.extraInfo;
            }
            set
            {
                this.extraInfo = value;
            }
        }

        public int iNodeType
        {
            get
            {
                return this.nodeType;
            }
            set
            {
                this.nodeType = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
            // The strings take tags 0 to 2 in property order. A new field would need a tag that is
            // not already used here and in ReadFrom.
            protocolEncodeStream.Write(this.sTextInfo, 0);
            protocolEncodeStream.Write(this.sReadInfo, 1);
            protocolEncodeStream.Write(this.sExtraInfo, 2);
            // The int comes last, at tag 3. ReadFrom reads it last for the same reason.
            protocolEncodeStream.Write(this.iNodeType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTextInfo = _is.Read(this.sTextInfo, 0, false);
            this.sReadInfo = _is.Read(this.sReadInfo, 1, false);
            this.sExtraInfo = _is.Read(this.sExtraInfo, 2, false);
            this.iNodeType = _is.Read(this.iNodeType, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
            protocolDisplayer.Display(this.sTextInfo, l.ej(1628175294));
            protocolDisplayer.Display(this.sReadInfo, l.ej(1628175278));
            protocolDisplayer.Display(this.sExtraInfo, l.ej(1628175262));
            protocolDisplayer.Display(this.iNodeType, l.ej(1628097579));
        }
    }
}
