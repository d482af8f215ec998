/*
 * Has the same shape as GetLiveExRsp, two lists at tags 0 and 1, but its elements are
 * PortfolioLiveMsgDesc and MarketLiveMsgDesc. Display passes the same label arguments as
 * GetLiveExRsp. Both lists start as null and are replaced by whatever ReadFrom returns.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class GetLiveRsp : ProtocolStruct
	{
		private List<PortfolioLiveMsgDesc> _vPortfolioLive = null;  
		private List<MarketLiveMsgDesc> _vMarketLive = null;  

		public GetLiveRsp()
		{
		}

		public List<PortfolioLiveMsgDesc> vPortfolioLive
		{
			get { return _vPortfolioLive; }
			set { this._vPortfolioLive = value; }
		}
		
		public List<MarketLiveMsgDesc> vMarketLive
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
			// The current list, null on a fresh instance, goes into Read together with the tag.
			this._vPortfolioLive = _is.Read<PortfolioLiveMsgDesc>(this._vPortfolioLive, 0, false);
			this._vMarketLive = _is.Read<MarketLiveMsgDesc>(this._vMarketLive, 1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display<PortfolioLiveMsgDesc>(this._vPortfolioLive, l.ej(1628060100));
			_ds_.Display<MarketLiveMsgDesc>(this._vMarketLive, l.ej(1628060079));
		}

	}

}
