/*
 * Carries the reply to a coordinate search as one list of RegionItem entries, written, read and
 * displayed under tag 0.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class GetCompanyByCoordsRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until it is assigned or read back by ReadFrom.
        /// </summary>
        List<RegionItem> m_vRegion;

        public GetCompanyByCoordsRsp()
        {
        }

        public List<RegionItem> vRegion
        {
            get { return m_vRegion; }
            set { m_vRegion = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<RegionItem>(vRegion, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current reference goes in with tag 0, and the list Read returns replaces it.
            vRegion = _is.Read<RegionItem>(vRegion, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<RegionItem>(vRegion, "vRegion");
        }

    }
}
