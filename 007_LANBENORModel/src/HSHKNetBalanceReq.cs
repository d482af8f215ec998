/*
 * Request carrying a code, an integer date and a count at tags 0, 2 and 3. Tag 1 is not used, and
 * WriteTo and ReadFrom keep the same numbering.
 */
using System.Text;
using LANBENOR.Core.Protocol;
/// <summary>
///网上资金净买入请求
/// </summary>
namespace LANBENOR.Model
{
	public sealed class HSHKNetBalanceReq : ProtocolStruct
	{
		private string _sDtSecCode = string.Empty;
		public string sDtSecCode
		{
			get { return _sDtSecCode;}
			set { _sDtSecCode = value;}
		}
		private int _iDate = 0;
		public int iDate
		{
			get { return _iDate;}
			set { _iDate = value;}
		}
		///<请求数量>
		private int _iNumber = 30;
		public int iNumber
		{
			get { return _iNumber; }
			set { _iNumber = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(sDtSecCode, 0);
			os.Write(iDate, 2);
			os.Write(iNumber, 3);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Every read passes false as the last argument and hands in the current value, so on a
			// fresh instance iNumber enters the read as 30.
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			iDate = _is.Read(iDate, 2, false);
			iNumber = _is.Read(iNumber, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iDate, "iDate");
			_ds.Display(iNumber, "iNumber");
		}

	}
}
