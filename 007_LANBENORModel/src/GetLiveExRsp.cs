/*
 * Holds two lists returned together, portfolio entries at tag 0 and market entries at tag 1, and
 * encodes, decodes and prints them. Both lists start as null, so a response built locally has no
 * list until one is assigned.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class GetLiveExRsp : ProtocolStruct
	{
		private List<PortfolioLiveEx> _vPortfolioLive = null;  
		private List<MarketLiveEx> _vMarketLive = null;  

		public GetLiveExRsp()
		{
		}

		public List<PortfolioLiveEx> vPortfolioLive
		{
			get { return _vPortfolioLive; }
			set { this._vPortfolioLive = value; }
		}
		
		public List<MarketLiveEx> vMarketLive
		{
			get { return _vMarketLive; }
			set { this._vMarketLive = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._vPortfolioLive, 0);
			_os_.Write(this._vMarketLive, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The list field itself is passed to Read along with its tag, and on a fresh instance
			// that argument is null.
			this._vPortfolioLive = _is.Read<PortfolioLiveEx>(this._vPortfolioLive, 0, false);
			this._vMarketLive = _is.Read<MarketLiveEx>(this._vMarketLive, 1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display<PortfolioLiveEx>(this._vPortfolioLive, l.ej(1628060100));
			_ds_.Display<MarketLiveEx>(this._vMarketLive, l.ej(1628060079));
		}

	}

}
