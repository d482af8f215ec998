/*
 * Holds a response made of a list of MarketAnalysisOtherDesc items, an integer count and a date
 * string, encoded under tags 0, 1 and 2. WriteTo and ReadFrom use matching tags, and Display
 * prints each field by name. sDate starts as an empty string, while vDataDec stays null until it
 * is assigned or read.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model 
{
	public sealed class MarketAnalysisOtherRsp : ProtocolStruct
	{
		public MarketAnalysisOtherRsp()
		{
		}
		private List<MarketAnalysisOtherDesc> _vDataDec;
		public List<MarketAnalysisOtherDesc> vDataDec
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
		/// iCount is its own field and is not derived from vDataDec, so nothing here keeps it equal
		/// to the list's length.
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
			_os.Write<MarketAnalysisOtherDesc>(this.vDataDec, 0);
			_os.Write(this.iCount, 1);
			_os.Write(this.sDate, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The list reference is replaced by what the decoder returns for tag 0.
			this.vDataDec =  _is.Read<MarketAnalysisOtherDesc>(this.vDataDec, 0, false);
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
