/*
 * Encodes, decodes and displays a single int, iCode, at tag 0, which starts at 0. It writes the
 * same shape as Heartbeat, so which of the two a payload holds is not visible from its encoded
 * form.
 */
using System.Text;
using LANBENOR.Core.Protocol;
/// <summary>
/// 心跳包的请求
/// </summary>
namespace LANBENOR.Model
{
	public sealed class HeartbeatReq : ProtocolStruct
	{
		private int _iCode = 0;
		public int iCode
		{
			get { return _iCode;}
			set { _iCode = value;}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(iCode, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iCode = _is.Read(iCode, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iCode, "iCode");
		}
	}
}
