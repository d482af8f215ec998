/*
 * Carries one dictionary from int keys to lists of DeviceTokenInfo through the protocol stream
 * under tag 0. WriteTo, ReadFrom and Display each handle the whole map in a single call typed as
 * int to List of DeviceTokenInfo.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	/// <summary>
	/// 推送token设备列表
	/// </summary>
	public sealed class DeviceTokenList :  ProtocolStruct 
	{

		public DeviceTokenList()
		{
		}

		/// <summary>
		/// MAP&lt;终端类型, device-token&gt;
		/// </summary>
		public Dictionary<int, List<DeviceTokenInfo>> mpDeviceToken  { get;set;} = null;

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write<int, List<DeviceTokenInfo>>(mpDeviceToken, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current map is passed along with the tag, and the returned map replaces it.
			mpDeviceToken = _is.Read<int, List<DeviceTokenInfo>>(mpDeviceToken, 0, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<int, List<DeviceTokenInfo>>(mpDeviceToken, "mpDeviceToken");

		}

	}
}
