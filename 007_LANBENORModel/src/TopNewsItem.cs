/*
 * Wraps one NewsDesc, null until it is set. WriteTo and ReadFrom carry it at tag 0, and Display
 * passes it to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopNewsItem : ProtocolStruct
	{
		private NewsDesc _stNewsDesc = null;
		public NewsDesc stNewsDesc
		{
			get
			{
				return this._stNewsDesc;
			}
			set
			{
				this._stNewsDesc = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stNewsDesc, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The field is replaced by the NewsDesc the decoder returns, not filled in place.
			this.stNewsDesc = _is.Read<NewsDesc>(0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<NewsDesc>(this.stNewsDesc, l.ej(1628067675));
		}
	}
}
