/*
 * Carries one int result code, iRet, under tag 0. It has the same layout and display label code as
 * AlertUserInteractionRsp.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 朋友圈动态点"来就捧——多空观点"按钮, 发推送给后台的回应
	/// </summary>
	public sealed class AlertTgAttitudeRsp : ProtocolStruct
	{
		private int ret;
		public int iRet
		{
			get
			{
				return ret;
			}
			set
			{
				ret = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iRet, 0);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is passed with tag 0, and the decoded int replaces it. The field
			// starts at 0.
			iRet = _is.Read(iRet, 0, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iRet, StringCipher.Decode(1628062713));
		}
        #endregion
	}
}
