/*
 * Response wrapping a single list of MarketAnalysisDesc items at tag 0, written, read and
 * displayed through the ProtocolStruct overrides. The list is null until it is assigned or read.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model 
{
	public sealed class MarketAnalysisRsp : ProtocolStruct
	{
		public MarketAnalysisRsp()
		{
		}
		private List<MarketAnalysisDesc> _vtMarketAnaDesc;
		public List<MarketAnalysisDesc> vtMarketAnaDesc
		{
			get
			{
				return _vtMarketAnaDesc;
			}
			set
			{
				_vtMarketAnaDesc = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<MarketAnalysisDesc>(this.vtMarketAnaDesc, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The reference is replaced by whatever the decoder returns for tag 0.
			this.vtMarketAnaDesc =  _is.Read<MarketAnalysisDesc>(this.vtMarketAnaDesc, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vtMarketAnaDesc, "vtMarketAnaDesc");
		}
	}
}
