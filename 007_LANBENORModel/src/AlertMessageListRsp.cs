/*
 * Carries the reply to the push-message list request: a list of PushData items, a single clear
 * timestamp and a map of clear timestamps keyed by int. The three fields go out under tags 0, 1
 * and 2 and come back from the same tags. Display prints them at the given level.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
using LANBENOR.Model;
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 回应消息推送列表回应包
	/// </summary>
	public sealed class AlertMessageListRsp : ProtocolStruct
	{
		/// <summary>
		/// The list and the map have no initializer, so each stays null until it is assigned or
		/// filled by ReadFrom.
		/// </summary>
		private List<PushData> pushData;
		private long clearTimeStamp;
		/// <summary>
		/// Keys are int and values are long. The map is encoded and decoded as a whole through the
		/// Write and Read overloads that take two type parameters.
		/// </summary>
		private Dictionary<int, long> clearTimeStampMap;
		public List<PushData> vPushData
		{
			get
			{
				return pushData;
			}
			set
			{
				pushData = value;
			}
		}
		public long iClearTimeStamp
		{
			get
			{
				return clearTimeStamp;
			}
			set
			{
				clearTimeStamp = value;
			}
		}
		public Dictionary<int, long> mClearTimeStamp
		{
			get
			{
				return clearTimeStampMap;
			}
			set
			{
				clearTimeStampMap = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<PushData>(vPushData, 0);
			_os.WriteUInt32(iClearTimeStamp, 1);
			_os.Write<int, long>(mClearTimeStamp, 2);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vPushData = _is.Read<PushData>(vPushData, 0, false);
			iClearTimeStamp = _is.ReadUInt32(iClearTimeStamp, 1, false);
			mClearTimeStamp = _is.Read<int, long>(mClearTimeStamp, 2, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<PushData>(vPushData, StringCipher.Decode(1628069731));
			_ds.Display(iClearTimeStamp, StringCipher.Decode(1628069715));
			_ds.Display<int, long>(mClearTimeStamp, StringCipher.Decode(1628069693));
		}
        #endregion
	}
}
