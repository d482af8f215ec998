/*
 * Returns a single result code for a like request, encoded, decoded and displayed under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///点赞 
	/// </summary>
	public sealed class LikeRsp : ProtocolStruct
	{
		/// <summary>
		/// The int result code is copied in and out unchanged and starts at 0.
		/// </summary>
		private int iRet_;
		
		public LikeRsp()
		{
		}
		
		/// <summary>
		    ///返回码/// </summary>
		public int iRet
		{
			get
			{
				return iRet_;
			}
			
			set
			{
				this.iRet_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRet, 0);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRet = _is.Read(this.iRet, 0, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRet, l.ej(1628062713));
		}
	}
}
