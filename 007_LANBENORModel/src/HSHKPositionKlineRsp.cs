/*
 * Carries the HSHKPositionKline points as one list at tag 0, which is written, read and displayed
 * as a whole.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
/// <summary>
///港股通持仓量K 响应
/// </summary>
namespace LANBENOR.Model
{
	public sealed class HSHKPositionKlineRsp : ProtocolStruct
	{
		/// <summary>
		/// Starts null rather than empty, so callers check for null before iterating if nothing has
		/// been assigned or decoded.
		/// </summary>
		private List<HSHKPositionKline> _vtHSHKPositionKline = null;
		public List<HSHKPositionKline> vtHSHKPositionKline
		{
			get { return _vtHSHKPositionKline; }
			set { _vtHSHKPositionKline = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(vtHSHKPositionKline, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtHSHKPositionKline = _is.Read(vtHSHKPositionKline, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vtHSHKPositionKline, "vtHSHKPositionKline");
		}

	}
}
