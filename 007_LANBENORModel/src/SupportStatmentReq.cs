using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 购买推荐协议请求
	/// </summary>
	public sealed class SupportStatmentReq : ProtocolStruct
	{
		/// <summary>
		/// sAppId starts as string.Empty.
		/// </summary>
		public SupportStatmentReq()
		{
		}

		public string sAppId
		{
			get { return _sAppId; }
			set { _sAppId = value; }
		}
		private string _sAppId = string.Empty;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The only field, sAppId, goes under tag 0, and ReadFrom must use tag 0 too.
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(sAppId, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sAppId = _is.Read(sAppId, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(sAppId, "sAppId");
		}
	}
}
