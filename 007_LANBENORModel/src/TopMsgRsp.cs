/*
 * Holds a single message id string, empty by default. WriteTo and ReadFrom carry it at tag 0, and
 * Display passes it to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopMsgRsp : ProtocolStruct
	{
		private string _sMsgId = string.Empty;
		public string sMsgId
		{
			get
			{
				return this._sMsgId;
			}
			set
			{
				this._sMsgId = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sMsgId, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The read passes the current id along with tag 0, which is the tag WriteTo uses.
			this.sMsgId = _is.Read(this.sMsgId, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sMsgId, l.ej(1628069519));
		}
	}
}
