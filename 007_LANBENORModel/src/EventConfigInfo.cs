/*
 * Request, response and entry structs for event configuration, using the same tag scheme as the
 * other ProtocolStruct types: WriteTo, ReadFrom and Display walk the fields in tag order.
 * EventConfigReq carries a UserInfo, an app id string, a list of EventConfigRst entries and an int
 * type at tags 0 to 3. EventConfigRsp carries only such a list at tag 0, and EventConfigRst is the
 * entry shared by both.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
	public sealed class EventConfigReq : ProtocolStruct
	{
		public EventConfigReq()
		{
		}

		UserInfo _stUserInfo;
		public UserInfo stUserInfo
		{
			get
			{
				return _stUserInfo;
			}
			set
			{
				_stUserInfo = value;
			}
		}

		string _sAppId = string.Empty;
		public string sAppId
		{
			get
			{
				return _sAppId;
			}
			set
			{
				_sAppId = value;
			}
		}

		List<EventConfigRst> _vtRst;
		public List<EventConfigRst> vtRst
		{
			get
			{
				return _vtRst;
			}
			set
			{
				_vtRst = value;
			}
		}

		/// <summary>
		/// Carried as a plain int, so no enum range check happens on write or read.
		/// </summary>
		int _eEventConfType;
		public int eEventConfType
		{
			get
			{
				return _eEventConfType;
			}
			set
			{
				_eEventConfType = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);

			_os.Write(stUserInfo, 0);
			_os.Write(sAppId, 1);
			_os.Write(vtRst, 2);
			_os.Write(eEventConfType, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// UserInfo is read through the generic overload with only the type and tag, unlike the
			// string, list and int fields, which pass their current value in.
			stUserInfo = _is.Read<UserInfo>(0, false);
			sAppId = _is.Read(sAppId, 1, false);
			vtRst = _is.Read(vtRst, 2, false);
			eEventConfType = _is.Read(eEventConfType, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(stUserInfo, "stUserInfo");
			_ds.Display(sAppId, "sAppId");
			_ds.Display(vtRst, "vtRst");
			_ds.Display(eEventConfType, "eEventConfType");
		}
	}

	public sealed class EventConfigRsp : ProtocolStruct
	{
		public EventConfigRsp()
		{
		}

		List<EventConfigRst> _vtRst;
		public List<EventConfigRst> vtRst
		{
			get
			{
				return _vtRst;
			}
			set
			{
				_vtRst = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);

			// The response puts the EventConfigRst list at tag 0, while the request puts the same
			// list type at tag 2.
			_os.Write(vtRst, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vtRst = _is.Read(vtRst, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vtRst, "vtRst");
		}
	}


	public sealed class EventConfigRst : ProtocolStruct
	{
		public EventConfigRst()
		{
		}

		int _eActiveType;
		public int eActiveType
		{
			get
			{
				return _eActiveType;
			}
			set
			{
				_eActiveType = value;
			}
		}

		string _sTypeName = string.Empty;
		public string sTypeName
		{
			get
			{
				return _sTypeName;
			}
			set
			{
				_sTypeName = value;
			}
		}

		/// <summary>
		/// An int rather than a bool on the wire, and the code places no bound on its value.
		/// </summary>
		int _isOpen;
		public int isOpen
		{
			get
			{
				return _isOpen;
			}
			set
			{
				_isOpen = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			var _os = new ProtocolEncodeStream(es);

			_os.Write(eActiveType, 0);
			_os.Write(sTypeName, 1);
			_os.Write(isOpen, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			eActiveType = _is.Read(eActiveType, 0, false);
			sTypeName = _is.Read(sTypeName, 1, false);
			isOpen = _is.Read(isOpen, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(eActiveType, "eActiveType");
			_ds.Display(sTypeName, "sTypeName");
			_ds.Display(isOpen, "isOpen");
		}
	}

}
