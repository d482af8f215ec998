/*
 * Encodes, decodes and displays a single int, iRet, at tag 0. Its encoded shape matches
 * HeartbeatReq, also one int at tag 0, so the bytes alone do not tell the two apart.
 */
using System.Text;
using LANBENOR.Core.Protocol;
/// <summary>
///心跳包
/// </summary>
namespace LANBENOR.Model
{
	public sealed class Heartbeat : ProtocolStruct
	{
		private int _iRet = 0;
		public int iRet
		{
			get { return _iRet;}
			set { _iRet = value;}
		}
	
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream os = new ProtocolEncodeStream(es);
			os.Write(iRet, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iRet = _is.Read(iRet, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iRet, "iRet");
		}
	}
}
