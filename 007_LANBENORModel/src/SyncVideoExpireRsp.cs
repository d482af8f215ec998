using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 专家讲堂响应
	/// </summary>
	public sealed class SyncVideoExpireRsp : ProtocolStruct
	{
		/// <summary>
		/// iRet defaults to 0 on a fresh instance, which is the success value.
		/// </summary>
		public SyncVideoExpireRsp()
		{
		}

		/// <summary>
		/// 0为成功
		/// </summary>
		public int iRet
		{
			get { return _iRet; }
			set { _iRet = value; }
		}
		private int _iRet;

		/// <summary>
		/// Write an object of this struct to a ProtocolEncodeStream.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _stream = new ProtocolEncodeStream(es);

			_stream.Write(iRet, 0);
		}

		/// <summary>
		/// Read this struct from ProtocolDecodeStream.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iRet = _is.Read(iRet, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var disp = new ProtocolDisplayer(_os, _level);

			disp.Display(iRet, "iRet");
		}
	}
}
