/*
 * Request carrying a date string under tag 0 and a list of code strings under tag 1. WriteTo and
 * ReadFrom use the same tags, and Display prints both fields by name. sDate defaults to an empty
 * string and vtCode to null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model 
{
	public sealed class MarketAnalysisReq : ProtocolStruct
	{
		private string _sDate = "";
		/// <summary>
		/// Stays null until a caller assigns a list or ReadFrom fills it.
		/// </summary>
		private List<string> _vtCode;
		public MarketAnalysisReq()
		{
		}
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
		public List<string> vtCode
		{
			get
			{
				return _vtCode;
			}
			set
			{
				_vtCode = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sDate, 0);
			_os.Write<string>(this.vtCode, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDate = _is.Read(this.sDate, 0, false);
			this.vtCode =  _is.Read<string>(this.vtCode, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDate, "sDate");
			_ds.Display(this.vtCode, "vtCode");
		}
	}
}
