/*
 * Holds a single long, iSetSize, encoded under tag 0 with the UInt32 writer and reader and printed
 * with one label.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
using LANBENOR.Model;
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 消息推送注册回应包
	/// </summary>
	public sealed class AlertRsp : ProtocolStruct
	{
		private long setSize;
		public long iSetSize
		{
			get
			{
				return setSize;
			}
			set
			{
				setSize = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.WriteUInt32(iSetSize, 0);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is passed to ReadUInt32 with the tag, and the result replaces it.
			// The field starts at 0.
			iSetSize = _is.ReadUInt32(iSetSize, 0, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iSetSize, StringCipher.Decode(1628069615));
		}
        #endregion
	}
}
