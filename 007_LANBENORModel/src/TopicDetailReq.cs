/*
 * Carries one id string, empty by default. WriteTo and ReadFrom carry it at tag 0, and Display
 * passes it to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopicDetailReq : ProtocolStruct
	{
		private string _sId = string.Empty;
		public string sId
		{
			get
			{
				return this._sId;
			}
			set
			{
				this._sId = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sId, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// ReadFrom must keep tag 0 so that it matches WriteTo.
			this.sId = _is.Read(this.sId, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sId, l.ej(1628061751));
		}
	}
}
