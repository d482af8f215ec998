/*
 * Request carrying a code, an integer date and a count at tags 0, 2 and 3, with tag 1 left unused.
 * WriteTo and ReadFrom use the same numbers.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 港股通持仓量K 请求
	/// </summary>
	public sealed class HSHKPositionKlineReq : ProtocolStruct
	{
		private string _sSecCode = string.Empty;
		public string sSecCode
		{
			get { return _sSecCode;}
			set { _sSecCode = value;}
		}
		private int _iDate = 0;
		public int iDate
		{
			get { return _iDate;}
			set { _iDate = value;}
		}
		/// <summary>
		/// Starts at 30, so a request sent without setting it is encoded with a count of 30.
		/// ReadFrom passes this current value into the read.
		/// </summary>
		private int _iNumber = 30;
		public int iNumber
		{
			get { return _iNumber; }
			set { _iNumber = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(sSecCode, 0);
			os.Write(iDate, 2);
			os.Write(iNumber, 3);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sSecCode = _is.Read(sSecCode, 0, false);
			iDate = _is.Read(iDate, 2, false);
			iNumber = _is.Read(iNumber, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
			_ds.Display(iDate, "iDate");
			_ds.Display(iNumber, "iNumber");
		}
	}
}
