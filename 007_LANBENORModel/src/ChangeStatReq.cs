/*
 * Holds request parameters (a nested UserInfo, two unsigned 32-bit values kept in long fields, and
 * a bool) under tags 0 to 3, numbered the same way in WriteTo, ReadFrom and Display.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ChangeStatReq : ProtocolStruct
	{
		private UserInfo _stUserInfo;
		/// <summary>
		/// iStart and iWantNum go through WriteUInt32 and ReadUInt32; a long holds every UInt32
		/// value from 0 to 4294967295, while an int stops at 2147483647.
		/// </summary>
		private long _iStart;
		private long _iWantNum;
		private bool _isNeedAll;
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

		public long iStart
		{
			get
			{
				return _iStart;
			}
			set
			{
				_iStart = value;
			}
		}

		public long iWantNum
		{
			get
			{
				return _iWantNum;
			}
			set
			{
				_iWantNum = value;
			}
		}

		public bool isNeedAll
		{
			get
			{
				return _isNeedAll;
			}
			set
			{
				_isNeedAll = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.WriteUInt32(iStart, 1);
			protocolEncodeStream.WriteUInt32(iWantNum, 2);
			protocolEncodeStream.Write(isNeedAll, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// UserInfo is read through the generic Read<UserInfo> with only the tag and flag, so
			// unlike the other fields the current stUserInfo is not passed in.
			stUserInfo = _is.Read<UserInfo>(0, islRequire: false);
			iStart = _is.ReadUInt32(iStart, 1, islRequire: false);
			iWantNum = _is.ReadUInt32(iWantNum, 2, islRequire: false);
			// The bool goes through the object overload and is cast back, so the value returned
			// for tag 3 must be a boxed bool or the cast throws InvalidCastException.
			isNeedAll = (bool)_is.Read((object)isNeedAll, 3, islRequire: false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(stUserInfo, l.ej(1628065617));
			protocolDisplayer.Display(iStart, l.ej(1628062682));
			protocolDisplayer.Display(iWantNum, l.ej(1628062191));
			protocolDisplayer.Display(isNeedAll, l.ej(1628076194));
		}
	}
}
