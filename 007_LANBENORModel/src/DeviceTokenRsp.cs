/*
 * Carries one string through the protocol stream under tag 0 in both WriteTo and ReadFrom, and
 * Display prints it by name. The member is a plain string, not a map, and it starts empty.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 返回device_token
	/// </summary>
	public sealed class DeviceTokenRsp :  ProtocolStruct 
	{
		string mpDeviceToken_ = string.Empty;

		public DeviceTokenRsp()
		{
		}

		public string mpDeviceToken
		{
			get { return mpDeviceToken_;}
			set { mpDeviceToken_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write(mpDeviceToken_, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			mpDeviceToken = _is.Read(mpDeviceToken, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display(mpDeviceToken_, "mpDeviceToken");

		}

	}
}
