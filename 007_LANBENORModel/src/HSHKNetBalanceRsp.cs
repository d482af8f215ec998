/*
 * Wraps a list of HSHKNetBalance records under tag 0, and that list is the only thing encoded,
 * decoded and displayed.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class HSHKNetBalanceRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts null, not empty, so code that reads the list before it is assigned or decoded
		/// must check for null.
		/// </summary>
		private List<HSHKNetBalance> _vHSHKNetBalance = null;
		public List<HSHKNetBalance> vHSHKNetBalance
		{
			get { return _vHSHKNetBalance; }
			set { _vHSHKNetBalance = value; }
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(vHSHKNetBalance, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vHSHKNetBalance = _is.Read(vHSHKNetBalance, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vHSHKNetBalance, "vHSHKNetBalance");
		}

	}
}
