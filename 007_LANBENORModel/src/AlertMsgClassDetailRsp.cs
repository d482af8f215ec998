/*
 * Answers the category detail request with a single list of PushData under tag 0. It uses the same
 * list encoding and display label code as AlertMessageListRsp.vPushData.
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
	/// 回应消息分类的消息详情列表回应包0617
	/// </summary>
	public sealed class AlertMsgClassDetailRsp : ProtocolStruct
	{
		private List<PushData> pushData;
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

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<PushData>(vPushData, 0);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list is passed in with the tag and the decoded list is assigned back.
			// The field is null until it is set or read.
			vPushData = _is.Read<PushData>(vPushData, 0, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<PushData>(vPushData, StringCipher.Decode(1628069731));
		}
        #endregion
	}
}
