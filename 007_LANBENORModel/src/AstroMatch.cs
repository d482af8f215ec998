/*
 * Wraps a list of AstroMatchNode entries as tag 0, so a set of pairings travels as one struct and
 * is shown under one name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AstroMatch : ProtocolStruct
    {
        public AstroMatch()
        {
        }
        /// <summary>
        /// Null until assigned or read; each element is an AstroMatchNode with its own ten tagged
        /// fields.
        /// </summary>
        private List<AstroMatchNode> __vcMatchNode = default(List<AstroMatchNode>);
        /// <summary>
        /// Property for vcMatchNode.
        /// </summary>
        public List<AstroMatchNode> vcMatchNode
        {
            get { return __vcMatchNode; }
            set { __vcMatchNode = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcMatchNode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0, the tag WriteTo uses, and replaces the list with the result.
            vcMatchNode = _is.Read(vcMatchNode, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcMatchNode, "vcMatchNode");
        }
    }
}
