/*
 * Request message with an int id and two strings under tags 0, 1 and 2. Every field is a scalar,
 * so each read passes the current value in with its tag.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFileContentReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		int fileId = 0;
		/// <summary>
		/// Both strings start as string.Empty and the id starts at 0, so a new request holds those
		/// values until they are set.
		/// </summary>
		string user = string.Empty;
		string filePath = string.Empty;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFileContentReq()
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
	
		public string sUser
		{
			get
			{
				return user;
			}
			set
			{
				this.user = value;
			}
		}
	
		public string sFilePath
		{
			get
			{
				return filePath;
			}
			set
			{
				this.filePath = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			// ReadFrom and Display follow the same write order, 0, 1, 2, used here.
			enc_obj.Write(iFileId, 0);
			enc_obj.Write(sUser, 1);
			enc_obj.Write(sFilePath, 2);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iFileId = _is.Read(this.iFileId, 0, false);
			this.sUser = _is.Read(this.sUser, 1, false);
			this.sFilePath = _is.Read(this.sFilePath, 2, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iFileId,"iFileId");
			_ds.Display(this.sUser,"sUser");
			_ds.Display(this.sFilePath,"sFilePath");
		}
	}
}
