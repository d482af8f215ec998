/*
 * Carries a GMT hour offset and an extensible argument string as one protocol struct. WriteTo
 * encodes them under tags 0 and 1, ReadFrom reads them back from the same tags, and Display prints
 * each one with a label from StringCipher.Decode.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
namespace LANBENOR.Model
{
	/// <summary>
	/// 推送配置协议中的时区设置协议请求结构
	/// </summary>
	public sealed class AlarmUploadTimeZoneReq : ProtocolStruct
	{
		/// <summary>
		/// Defaults to 0. Following the property's own convention, an east zone is positive and a
		/// west zone negative, so UTC+8 is stored as 8 and UTC-5 as -5.
		/// </summary>
		private int gmtOffset;
		private string argument = string.Empty;

		/// <summary>
		/// 格林威治时间偏移量（按小时，东区为正数，西区为负数）
		/// </summary>
		public int iGMTOffset
		{
			get
			{
				return gmtOffset;
			}
			set
			{
				gmtOffset = value;
			}
		}
		/// <summary>
		/// 参数(可扩展)
		/// </summary>
		public string sArgument
		{
			get
			{
				return argument;
			}
			set
			{
				argument = value;
			}
		}
		#region ProtocolStruct members
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iGMTOffset, 0);
			_os.Write(sArgument, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each Read gets the field's current value along with its tag, and the returned value
			// replaces the field.
			iGMTOffset = _is.Read(iGMTOffset, 0, false);
			sArgument = _is.Read(sArgument, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iGMTOffset, StringCipher.Decode(1628068996));
			_ds.Display(sArgument, StringCipher.Decode(1628069747));
		}
		#endregion
	}
}
