/*
 * Pairs an int trade date with the sUpDowns string and serializes them under tags 0 and 1; lists
 * of these sit inside SecPortraitIndustry.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class SecPortraitUpdowns : ProtocolStruct
	{
		private int tradeDate;

		/// <summary>
		/// Starts as an empty string rather than null, so an instance that was never filled still
		/// holds a non-null sUpDowns until it is assigned or read.
		/// </summary>
		private string upDowns = string.Empty;

		public int iTradeDate
		{
			get
			{
				return this.tradeDate;
			}
			set
			{
				this.tradeDate = value;
			}
		}

		public string sUpDowns
		{
			get
			{
				return this.upDowns;
			}
			set
			{
				this.upDowns = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStreamThi = new ProtocolEncodeStream(es);
			protocolEncodeStreamThi.Write(this.iTradeDate, 0);
			protocolEncodeStreamThi.Write(this.sUpDowns, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iTradeDate = _is.Read(this.iTradeDate, 0, false);
			this.sUpDowns = _is.Read(this.sUpDowns, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayerThi = new ProtocolDisplayer(_os, _level);
			protocolDisplayerThi.Display(this.iTradeDate, "iTradeDate");
			protocolDisplayerThi.Display(this.sUpDowns, "sUpDowns");
		}
	}
}
