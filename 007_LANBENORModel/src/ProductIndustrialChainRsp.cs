/*
 * Holds three lists of Security values for a product's industrial chain: upstream, downstream and
 * main. WriteTo encodes them under tags 0, 1 and 2, ReadFrom decodes the same tags in the same
 * order, and Display prints each list under its label.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class ProductIndustrialChainRsp : ProtocolStruct
	{
		public ProductIndustrialChainRsp()
		{

		}

		private List<Security> _upstreamSecurities;
		private List<Security> _downstreamSecurities;
		private List<Security> _mainSecurities;

		public List<Security> vAsUpstreamSecurities
		{
			get { return _upstreamSecurities; }
			set { _upstreamSecurities = value; }
		}

		public List<Security> vAsDownstreamSecurities
		{
			get { return _downstreamSecurities; }
			set { _downstreamSecurities = value; }
		}

		public List<Security> vAsMainSecurities
		{
			get { return _mainSecurities; }
			set { _mainSecurities = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
            // Encoding goes through a new stream built on the given one. The tags 0, 1 and 2 must
            // stay the same as those used in ReadFrom.
            var os = new ProtocolEncodeStream(es);
            os.Write<Security>(vAsUpstreamSecurities, 0);
            os.Write<Security>(vAsDownstreamSecurities, 1);
            os.Write<Security>(vAsMainSecurities, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list goes into Read, and the returned list replaces the field. The false
			// argument is the same for all three fields.
			vAsUpstreamSecurities = _is.Read<Security>(vAsUpstreamSecurities, 0, false);
			vAsDownstreamSecurities = _is.Read<Security>(vAsDownstreamSecurities, 1, false);
			vAsMainSecurities = _is.Read<Security>(vAsMainSecurities, 2, false);

        }

		public override void Display(StringBuilder _os, int _level)
		{
            var os = new ProtocolDisplayer(_os, _level);
			os.Display(this.vAsUpstreamSecurities, "asUpstreamSecurities");
			os.Display(this.vAsDownstreamSecurities, "asDownstreamSecurities");
			os.Display(this.vAsMainSecurities, "asMainSecurities");
          }
	}
}
