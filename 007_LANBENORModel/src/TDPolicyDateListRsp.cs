using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 天弹首页B个交易日历史记录响应
	/// </summary>
	public sealed class TDPolicyDateListRsp : ProtocolStruct
	{
		public TDPolicyDateListRsp()
		{
		}

		/// <summary>
		/// 历史记录日期
		/// </summary>
		public List<int> vDate
		{
			get { return _vDate; }
			set { _vDate = value; }
		}
		private List<int> _vDate;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(vDate, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vDate = _is.Read(vDate, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(vDate, "vDate");
		}
	}
}
