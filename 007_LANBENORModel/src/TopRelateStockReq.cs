/*
 * Carries one account id integer, zero by default. It is encoded and decoded at tag 0, and Display
 * passes it to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopRelateStockReq : ProtocolStruct
	{
		private int _iAccountID = 0;
		public int iAccountID
		{
			get
			{
				return this._iAccountID;
			}
			set
			{
				this._iAccountID = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iAccountID, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// ReadFrom must use tag 0, matching WriteTo, for the id to survive a write and read.
			this.iAccountID = _is.Read(this.iAccountID, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iAccountID, l.ej(1628051860));
		}
	}
}
