using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 天弹首页B个交易日历史记录请求
	/// </summary>
	public sealed class TDPolicyDateListReq : ProtocolStruct
	{
		public TDPolicyDateListReq()
		{
		}

		/// <summary>
		/// iAccountId is a long here and is written with plain Write, unlike SubscribeItem's UInt32
		/// encoding.
		/// </summary>
		public long iAccountId
		{
			get { return _iAccountId; }
			set { _iAccountId = value; }
		}
		private long _iAccountId;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(iAccountId, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iAccountId = _is.Read(iAccountId, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(iAccountId, "iAccountId");
		}
	}
}
