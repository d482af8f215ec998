/*
 * Holds a result code, a message and a list of RelateStockPair values. WriteTo encodes them at
 * tags 0, 1 and 2, ReadFrom decodes the same tags, and Display shows all three through a
 * ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopRelateStockRsp : ProtocolStruct
	{
		private int _iRetCode = 0;
		private string _sRetMsg = string.Empty;
		/// <summary>
		/// The list starts null and stays null until it is assigned or decoded, so callers of
		/// vRelate or TopRelateStockList can get null.
		/// </summary>
		private List<RelateStockPair> _vRelate;
		public int iRetCode
		{
			get
			{
				return this._iRetCode;
			}
			set
			{
				this._iRetCode = value;
			}
		}
		public string sRetMsg
		{
			get
			{
				return this._sRetMsg;
			}
			set
			{
				this._sRetMsg = value;
			}
		}
		public List<RelateStockPair> vRelate
		{
			get
			{
				return this._vRelate;
			}
			set
			{
				this._vRelate = value;
			}
		}
		/// <summary>The pairs of vRelate, as the follow-limit grid names them.</summary>
		public List<RelateStockPair> TopRelateStockList => this.vRelate;
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
			_os.Write<RelateStockPair>(this.vRelate, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// TopRelateStockList reads through vRelate, so replacing vRelate here also changes
			// what that alias returns.
			this.iRetCode = _is.Read(this.iRetCode, 0, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
			this.vRelate = _is.Read<RelateStockPair>(this.vRelate, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRetCode, l.ej(1628065528));
			_ds.Display(this.sRetMsg, l.ej(1628065513));
			_ds.Display<RelateStockPair>(this.vRelate, l.ej(1628104806));
		}
	}
}
