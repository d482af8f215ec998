/*
 * Response message pairing an int id at tag 0 with a string at tag 1, encoded, decoded and
 * displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFileContentRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		int fileId = 0;
		/// <summary>
		/// Starts as string.Empty, so a fresh response holds empty content before ReadFrom runs.
		/// </summary>
		string content = string.Empty;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFileContentRsp()
		{
		}
	
		public int iFileId
		{
			get
			{
				return fileId;
			}
			set
			{
				this.fileId = value;
			}
		}
	
		public string sContent
		{
			get
			{
				return content;
			}
			set
			{
				this.content = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(iFileId, 0);
			enc_obj.Write(sContent, 1);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes the current value with its tag, and the returned value is stored
			// back in the property.
			this.iFileId = _is.Read(this.iFileId, 0, false);
			this.sContent = _is.Read(this.sContent, 1, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iFileId,"iFileId");
			_ds.Display(this.sContent,"sContent");
		}
	}
}
