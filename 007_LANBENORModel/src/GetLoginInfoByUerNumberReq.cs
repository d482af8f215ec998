/*
 * Sends only a list of user number strings under tag 0. Encoding, decoding and display all handle
 * that single list.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;


namespace LANBENOR.Model
{
	public sealed class GetLoginInfoByUerNumberReq : ProtocolStruct
	{
		private List<string> _vUserNumber = null;  

		public GetLoginInfoByUerNumberReq()
		{
		}

		public List<string> vUserNumber
		{
			get { return _vUserNumber; }
			set { this._vUserNumber = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._vUserNumber, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read receives the current list, null on a new instance, together with tag 0.
			this._vUserNumber = _is.Read<string>(this._vUserNumber, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display<string>(this._vUserNumber, l.ej(1628071801));
		}

	}

}
