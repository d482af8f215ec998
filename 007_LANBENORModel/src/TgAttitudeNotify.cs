/*
 * Holds a notification record encoded under tags 0 to 7: identifying strings, an account number, a
 * message, a flag and two int type codes. WriteTo and ReadFrom pair every tag with the same
 * property, and Display prints the fields in declaration order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class TgAttitudeNotify : ProtocolStruct
	{
		string _sFeedId = string.Empty;

		/// <summary>
		/// Stored as a long but written with WriteUInt32 and read with ReadUInt32. Both sides must
		/// keep using the UInt32 calls under tag 1 for the value to round-trip.
		/// </summary>
		long _iAccountId;

		string _sUserName = string.Empty;

		string _sIcon = string.Empty;

		string _sNotifyMsg = string.Empty;

		/// <summary>
		/// Unlike the other fields, this one defaults to true, so a fresh object reports true until
		/// it is set or read.
		/// </summary>
		bool _bVerify = true;

		int _iFeedType;

		int _iMemberType;

		public TgAttitudeNotify() 
		{
		}

		public string sFeedId
		{
			get
			{
				return _sFeedId;
			}
			set
			{
				_sFeedId = value;
			}
		}
		public long iAccountId
		{
			get
			{
				return _iAccountId;
			}
			set
			{
				_iAccountId = value;
			}
		}
		public string sUserName
		{
			get
			{
				return _sUserName;
			}
			set
			{
				_sUserName = value;
			}
		}
		public string sIcon
		{
			get
			{
				return _sIcon;
			}
			set
			{
				_sIcon = value;
			}
		}
		public string sNotifyMsg
		{
			get
			{
				return _sNotifyMsg;
			}
			set
			{
				_sNotifyMsg = value;
			}
		}
		public bool bVerify
		{
			get
			{
				return _bVerify;
			}
			set
			{
				_bVerify = value;
			}
		}
		public int iFeedType
		{
			get
			{
				return _iFeedType;
			}
			set
			{
				_iFeedType = value;
			}
		}
		public int iMemberType
		{
			get
			{
				return _iMemberType;
			}
			set
			{
				_iMemberType = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sFeedId, 0);
			_os.WriteUInt32(iAccountId, 1);
			_os.Write(sUserName, 2);
			_os.Write(sIcon, 3);
			_os.Write(sNotifyMsg, 4);
			_os.Write(bVerify, 5);
			_os.Write(iFeedType, 6);
			_os.Write(iMemberType, 7);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sFeedId = _is.Read(sFeedId, 0, false);
			iAccountId = _is.ReadUInt32(iAccountId, 1, false);
			sUserName = _is.Read(sUserName, 2, false);
			sIcon = _is.Read(sIcon, 3, false);
			sNotifyMsg = _is.Read(sNotifyMsg, 4, false);
			// The current flag is boxed to object and passed to the object overload of Read under
			// tag 5, and the result is cast back to bool. If the result is null or is not a bool,
			// the cast throws.
			bVerify = (bool)_is.Read((object)bVerify, 5, false);
			iFeedType = _is.Read(iFeedType, 6, false);
			iMemberType = _is.Read(iMemberType, 7, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sFeedId, "sFeedId");
			_ds.Display(iAccountId, "iAccountId");
			_ds.Display(sUserName, "sUserName");
			_ds.Display(sIcon, "sIcon");
			_ds.Display(sNotifyMsg, "sNotifyMsg");
			_ds.Display(bVerify, "bVerify");
			_ds.Display(iFeedType, "iFeedType");
			_ds.Display(iMemberType, "iMemberType");
		}
	}
}
