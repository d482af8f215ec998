/*
 * Holds third-party login data under tags 0 to 3: an id string, a token string, an int type code
 * and a string-to-string parameter map. WriteTo, ReadFrom and Display all follow that one field
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class ThirdLoginInfo : ProtocolStruct
	{
		string _sOpenId = string.Empty;

		string _sAccessToken = string.Empty;

		int _eType;

		/// <summary>
		/// This field is not initialized, so mpParam is null until a caller assigns it or ReadFrom
		/// fills it.
		/// </summary>
		Dictionary<string, string> _mpParam;

		public ThirdLoginInfo() 
		{
		}

		public string sOpenId
		{
			get
			{
				return _sOpenId;
			}
			set
			{
				_sOpenId = value;
			}
		}
		public string sAccessToken
		{
			get
			{
				return _sAccessToken;
			}
			set
			{
				_sAccessToken = value;
			}
		}
		public int eType
		{
			get
			{
				return _eType;
			}
			set
			{
				_eType = value;
			}
		}
		public Dictionary<string, string> mpParam
		{
			get
			{
				return _mpParam;
			}
			set
			{
				_mpParam = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sOpenId, 0);
			_os.Write(sAccessToken, 1);
			_os.Write(eType, 2);
			// The map uses the two-type-argument overloads for string keys and string values.
			// ReadFrom reads it back with the matching Read<string, string> under tag 3.
			_os.Write<string, string>(mpParam, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sOpenId = _is.Read(sOpenId, 0, false);
			sAccessToken = _is.Read(sAccessToken, 1, false);
			eType = _is.Read(eType, 2, false);
			mpParam = _is.Read<string, string>(mpParam, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sOpenId, "sOpenId");
			_ds.Display(sAccessToken, "sAccessToken");
			_ds.Display(eType, "eType");
			_ds.Display<string, string>(mpParam, "mpParam");
		}
	}
}
