/*
 * Holds a response made of a list of MarketAnalysisOtherDescEx items, an integer count and a date
 * string, under tags 0, 1 and 2. WriteTo and ReadFrom use the same tags in the same order, and
 * Display prints each field by name. sDate starts empty, while vDataDec is null until a caller or
 * ReadFrom sets it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model 
{
	public sealed class MarketAnalysisOtherRspEx : ProtocolStruct
	{
		public MarketAnalysisOtherRspEx()
		{
		}
		private List<MarketAnalysisOtherDescEx> _vDataDec;
		public List<MarketAnalysisOtherDescEx> vDataDec
		{
			get
			{
				return _vDataDec;
			}
			set
			{
				_vDataDec = value;
			}
		}
		/// <summary>
		/// iCount is stored separately and is never computed from vDataDec, so any agreement
		/// between the two depends on whoever sets them.
		/// </summary>
		private int _iCount;
		public int iCount
		{
			get
			{
				return _iCount;
			}
			set
			{
				_iCount = value;
			}
		}
		private string _sDate = "";
		public string sDate
		{
			get
			{
				return _sDate;
			}
			set
			{
				_sDate = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<MarketAnalysisOtherDescEx>(this.vDataDec, 0);
			_os.Write(this.iCount, 1);
			_os.Write(this.sDate, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The list is taken from the decoder's result for tag 0, replacing the previous
			// reference.
			this.vDataDec =  _is.Read<MarketAnalysisOtherDescEx>(this.vDataDec, 0, false);
			this.iCount = _is.Read(this.iCount, 1, false);
			this.sDate = _is.Read(this.sDate, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vDataDec, "vDataDec");
			_ds.Display(this.iCount, "iCount");
			_ds.Display(this.sDate, "sDate");
		}
	}
}
