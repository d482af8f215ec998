/*
 * Pairs a device token string with an int time value and moves the pair through the protocol
 * stream. WriteTo emits the token under tag 0 and the time under tag 1, and ReadFrom reads both
 * back under the same tags. Display prints them in that order; both start empty or zero.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DeviceTokenInfo :  ProtocolStruct 
	{
		string sDeviceToken_ = string.Empty;
		int iLastTime_ = 0;

		public DeviceTokenInfo()
		{
		}

		public string sDeviceToken
		{
			get { return sDeviceToken_;}
			set { sDeviceToken_ = value;} 
		}
		
		public int iLastTime
		{
			get { return iLastTime_;}
			set { iLastTime_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(sDeviceToken_, 0);
			__os.Write(iLastTime_, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			sDeviceToken = _is.Read(sDeviceToken, 0, false);
			iLastTime = _is.Read(iLastTime, 1, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(sDeviceToken_, "sDeviceToken");
			ds.Display(iLastTime_, "iLastTime");

		}

	}
}
