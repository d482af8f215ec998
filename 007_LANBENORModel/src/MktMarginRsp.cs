/*
 * Wraps a list of MktMarginResult under tag 0, so a response can carry several dated results, each
 * with its nested market entries.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class MktMarginRsp : ProtocolStruct 
    {
        private List<MktMarginResult> vtMktMarginResultpri;
        

        public override void WriteTo(ProtocolEncodeStream es) 
        {
            ProtocolEncodeStream ps = new ProtocolEncodeStream(es);
            ps.Write<MktMarginResult>(this.vtMktMarginResult, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is) 
        {
            // The list read passes the current list, null on a new response, along with tag 0.
            this.vtMktMarginResult = _is.Read<MktMarginResult>(this.vtMktMarginResult, 0, false);
        }

        public override void Display(StringBuilder _os, int _level) 
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<MktMarginResult>(this.vtMktMarginResult, "vtMktMarginResult");
        }

        /// <summary>
        /// The list is null until it is assigned or read, because the backing field has no
        /// initializer.
        /// </summary>
        public List<MktMarginResult> vtMktMarginResult { get => vtMktMarginResultpri; set => vtMktMarginResultpri = value; }
    }
}
