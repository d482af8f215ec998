/*
 * Request carrying an integer range bound pair and a list of integer factors, encoded under tags
 * 0, 1 and 2 in that order and printed by Display in the same order.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RegionSelectionStockReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Both integers default to 0 until set or decoded.
		/// </summary>
		private int beginDate;
		private int endDate;
		/// <summary>
		/// Null until assigned; WriteTo passes the list to the generic Write even when it is null.
		/// </summary>
		private System.Collections.Generic.List<int> factors;
		public RegionSelectionStockReq()
		{
		}
		/// <summary>
		/// Property named iBeginData is backed by beginDate; renaming either side does not affect
		/// the wire format, which depends only on tag 0.
		/// </summary>
		public int iBeginData
		{
			get
			{
				return this.beginDate;
			}
			set
			{
				this.beginDate = value;
			}
		}
		public int iEndDate
		{
			get
			{
				return this.endDate;
			}
			set
			{
				this.endDate = value;
			}
		}
		public System.Collections.Generic.List<int> vtFactors
		{
			get
			{
				return this.factors;
			}
			set
			{
				this.factors = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
			_os.Write(this.iBeginData, 0);
			_os.Write(this.iEndDate, 1);
			_os.Write<int>(this.vtFactors, 2);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			this.iBeginData = _is.Read(this.iBeginData, 0, false);
			this.iEndDate = _is.Read(this.iEndDate, 1, false);
			// The factor list is read under tag 2 after the two integers, matching the write
			// order, and the returned list replaces the field.
			this.vtFactors = _is.Read<int>(this.vtFactors, 2, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			LANBENOR.Core.Protocol.ProtocolDisplayer protocolDisplayer = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iBeginData, l.ej(1628115651));
			protocolDisplayer.Display(this.iEndDate, l.ej(1628074828));
			protocolDisplayer.Display<int>(this.vtFactors, l.ej(1628056599));
		}
	}
}
