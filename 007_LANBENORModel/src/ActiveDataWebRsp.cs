/*
 * Wraps a single list of ActiveDataWebRst entries at tag 0. The list starts null and passes
 * through the generic list overloads for writing, reading and display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActiveDataWebRsp : ProtocolStruct
    {
        private List<ActiveDataWebRst> results = null;

        public ActiveDataWebRsp()
        {
        }

        public List<ActiveDataWebRst> vtRst
        {
            get { return this.results; }
            set { this.results = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<ActiveDataWebRst>(this.vtRst, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing list goes into Read and is replaced by the list it returns.
            this.vtRst = _is.Read<ActiveDataWebRst>(this.vtRst, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ActiveDataWebRst>(this.vtRst, "vtRst");
        }
    }

}
