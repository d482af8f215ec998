/*
 * Carries the HSHKSecCapitalKline points as one list at tag 0, which is written, read and
 * displayed as a whole.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class HSHKSecCapitalKlineRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts null, so an instance that is neither assigned nor decoded hands null to WriteTo,
		/// to Display and to any caller.
		/// </summary>
		private List<HSHKSecCapitalKline> _vtHSHKSecCapitalKline = null;
		public List<HSHKSecCapitalKline> vtHSHKSecCapitalKline
		{
			get { return _vtHSHKSecCapitalKline; }
			set { _vtHSHKSecCapitalKline = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(vtHSHKSecCapitalKline, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtHSHKSecCapitalKline = _is.Read(vtHSHKSecCapitalKline, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vtHSHKSecCapitalKline, "vtHSHKSecCapitalKline");
		}

	}
}
