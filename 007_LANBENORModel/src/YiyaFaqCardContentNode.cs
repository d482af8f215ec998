/*
 * Holds a single list of strings, which is written, read and displayed under tag 1. YiyaFaqCardRsp
 * holds a list of these at its tag 2.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class YiyaFaqCardContentNode : ProtocolStruct
    {
        private List<string> content;

        public YiyaFaqCardContentNode()
        {
        }

        public List<string> vecContent
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The list is written at tag 1 and nothing is written at tag 0, so a peer has to read
            // this content at tag 1.
            new ProtocolEncodeStream(es).Write<string>((ICollection<string>) this.vecContent, 1);
        }

        /// <summary>
        /// The current list is passed in and the result replaces the field reference.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vecContent = _is.Read<string>(this.vecContent, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<string>(this.vecContent, l.ej(1628175347));
        }
    }
}
