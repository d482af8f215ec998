/*
 * A variant of the category detail reply whose list holds AlertMsgWebData items instead of
 * PushData. The list still sits under tag 0 with the same display label code and the same property
 * name, vPushData.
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
	/// 回应消息分类的消息详情列表回应包(用于最新需求1.4.5)0617
	/// </summary>
	public sealed class AlertMsgClassDetailWebRsp : ProtocolStruct
	{
		/// <summary>
		/// The element type is AlertMsgWebData despite the field's name. Having no initializer, the
		/// field starts null.
		/// </summary>
		private List<AlertMsgWebData> pushData;
		public List<AlertMsgWebData> vPushData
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
			_os.Write<AlertMsgWebData>(vPushData, 0);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			vPushData = _is.Read<AlertMsgWebData>(vPushData, 0, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<AlertMsgWebData>(vPushData, StringCipher.Decode(1628069731));
		}
        #endregion
	}
}
