/*
 * Registers for push messages with an account id under tag 0 and a list of ProSecInfo items under
 * tag 1. WriteTo and ReadFrom use the same tags in the same order, and Display prints both fields.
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
	/// 消息推送注册请求包
	/// </summary>
	public sealed class AlertReq : ProtocolStruct
	{
		private long accountId;
		private List<ProSecInfo> proSecInfo;
		public long iAccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}
		public List<ProSecInfo> vProSecInfo
		{
			get
			{
				return proSecInfo;
			}
			set
			{
				proSecInfo = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The long account id is written as UInt32 and read back the same way. The list under
			// tag 1 starts null until it is assigned or read.
			_os.WriteUInt32(iAccountId, 0);
			_os.Write<ProSecInfo>(vProSecInfo, 1);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iAccountId = _is.ReadUInt32(iAccountId, 0, false);
			vProSecInfo = _is.Read<ProSecInfo>(vProSecInfo, 1, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iAccountId, StringCipher.Decode(1628065485));
			_ds.Display<ProSecInfo>(vProSecInfo, StringCipher.Decode(1628069377));
		}
        #endregion
	}
}
