/*
 * Wraps a single FeedContent under tag 0, which is written, read and displayed as a nested struct.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 朋友圈动态点"来就捧——多空观点"按钮, 发推送给后台的协议
	/// </summary>
	public sealed class AlertTgAttitudeReq : ProtocolStruct
	{
		private FeedContent feedContent;
		public FeedContent stFeedContent
		{
			get
			{
				return feedContent;
			}
			set
			{
				feedContent = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stFeedContent, 0);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read<FeedContent> takes no current value, and the returned object replaces the
			// field. The field is null until it is assigned or read.
			stFeedContent = _is.Read<FeedContent>(0, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<FeedContent>(stFeedContent, StringCipher.Decode(1628069600));
		}
        #endregion
	}
}
