/*
 * Request holding a market number and begin and end dates. Each is held as a long but written and
 * read through the UInt32 calls, under tags 0, 1 and 2. iMarket and iBeginDate start at 0 while
 * iEndDate starts at -1, and Display prints all three by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model 
{
	public sealed class MarketDividendInfoReq : ProtocolStruct
	{
		public MarketDividendInfoReq()
		{
		}
		private long _iMarket;
		public long iMarket
		{
			get
			{
				return _iMarket;
			}
			set
			{
				_iMarket = value;
			}
		}
		private long _iBeginDate;
		public long iBeginDate
		{
			get
			{
				return _iBeginDate;
			}
			set
			{
				_iBeginDate = value;
			}
		}
		/// <summary>
		/// Defaults to -1, so a fresh request passes -1 to WriteUInt32 for the end date, while the
		/// other two fields pass 0.
		/// </summary>
		private long _iEndDate = -1L;
		public long iEndDate
		{
			get
			{
				return _iEndDate;
			}
			set
			{
				_iEndDate = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The tags here must match those used by ReadFrom, which reads the same three fields
			// through ReadUInt32.
			_os.WriteUInt32(this.iMarket, 0);
			_os.WriteUInt32(this.iBeginDate, 1);
			_os.WriteUInt32(this.iEndDate, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iMarket = _is.ReadUInt32(this.iMarket, 0, false);
			this.iBeginDate = _is.ReadUInt32(this.iBeginDate, 1, false);
			this.iEndDate = _is.ReadUInt32(this.iEndDate, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iMarket, "iMarket");
			_ds.Display(this.iBeginDate, "iBeginDate");
			_ds.Display(this.iEndDate, "iEndDate");
		}
	}
}
