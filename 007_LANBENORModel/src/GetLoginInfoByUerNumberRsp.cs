/*
 * Returns a dictionary keyed by string with CRMNeedAccountInfo values, under tag 0, and encodes,
 * decodes and displays it.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
	public sealed class GetLoginInfoByUerNumberRsp : ProtocolStruct
	{
		private Dictionary<string, CRMNeedAccountInfo> _mapCRMNeedAccountInfo = null;  

		public GetLoginInfoByUerNumberRsp()
		{
		}

		public Dictionary<string, CRMNeedAccountInfo> mapCRMNeedAccountInfo
		{
			get { return _mapCRMNeedAccountInfo; }
			set { this._mapCRMNeedAccountInfo = value; }
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os_ = new ProtocolEncodeStream(es);
			_os_.Write(this._mapCRMNeedAccountInfo, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The two type arguments name the key and value types being read. The current map,
			// null by default, is passed in as well.
			this._mapCRMNeedAccountInfo = _is.Read<string, CRMNeedAccountInfo>(this._mapCRMNeedAccountInfo, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
			_ds_.Display<string, CRMNeedAccountInfo>(this._mapCRMNeedAccountInfo, l.ej(1628059735));
		}

	}

}
