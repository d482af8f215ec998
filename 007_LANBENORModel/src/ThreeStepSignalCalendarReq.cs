/*
 * Carries a nested UserInfo struct, an int type, a begin year and an end year under tags 0 to 3.
 * WriteTo, ReadFrom and Display handle them in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class ThreeStepSignalCalendarReq : ProtocolStruct
	{
		/// <summary>
		/// This field is not initialized, so stUserInfo is null until a caller assigns it or
		/// ReadFrom stores a decoded one.
		/// </summary>
		UserInfo _stUserInfo;

		int _iType;

		/// <summary>
		/// No order between iBegYear and iEndYear is checked here.
		/// </summary>
		int _iBegYear;

		int _iEndYear;

		public ThreeStepSignalCalendarReq() 
		{
		}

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
		public int iType
		{
			get
			{
				return _iType;
			}
			set
			{
				_iType = value;
			}
		}
		public int iBegYear
		{
			get
			{
				return _iBegYear;
			}
			set
			{
				_iBegYear = value;
			}
		}
		public int iEndYear
		{
			get
			{
				return _iEndYear;
			}
			set
			{
				_iEndYear = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			_os.Write(iType, 1);
			_os.Write(iBegYear, 2);
			_os.Write(iEndYear, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Unlike the other fields, this read does not pass the current value. It asks
			// Read<UserInfo> for tag 0, and the returned object replaces whatever stUserInfo held.
			stUserInfo = _is.Read<UserInfo>(0, false);
			iType = _is.Read(iType, 1, false);
			iBegYear = _is.Read(iBegYear, 2, false);
			iEndYear = _is.Read(iEndYear, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(iType, "iType");
			_ds.Display(iBegYear, "iBegYear");
			_ds.Display(iEndYear, "iEndYear");
		}
	}
}
