/*
 * Returns the category list as AlertMsgClassDesc items under tag 0. Each item encodes its own
 * seven fields with tags 0 to 6 inside the list.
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
	/// 0613消息分类列表回应包
	/// </summary>
	public sealed class AlertMsgClassListRsp : ProtocolStruct
	{
		private List<AlertMsgClassDesc> alertMsgClassDesc;
		public List<AlertMsgClassDesc> vAlertMsgClassDesc
		{
			get
			{
				return alertMsgClassDesc;
			}
			set
			{
				alertMsgClassDesc = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<AlertMsgClassDesc>(vAlertMsgClassDesc, 0);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The decoded list replaces the field. The field starts null until it is read or set.
			vAlertMsgClassDesc = _is.Read<AlertMsgClassDesc>(vAlertMsgClassDesc, 0, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<AlertMsgClassDesc>(vAlertMsgClassDesc, StringCipher.Decode(1628069855));
		}
        #endregion
	}
}
