/*
 * Response message with an int return code at tag 0 and a string at tag 1, encoded, decoded and
 * displayed in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetH5PayUrlRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Starts at 0, and the string beside it starts at string.Empty. These are the values a
		/// fresh response holds before ReadFrom.
		/// </summary>
		int returnCode = 0;
		string payUrl = string.Empty;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetH5PayUrlRsp()
		{
		}
	
		public int iReturnCode
		{
			get
			{
				return returnCode;
			}
			set
			{
				this.returnCode = value;
			}
		}
	
		public string sPayUrl
		{
			get
			{
				return payUrl;
			}
			set
			{
				this.payUrl = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(iReturnCode, 0);
			enc_obj.Write(sPayUrl, 1);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each scalar read passes the current value with its tag and stores what comes back.
			this.iReturnCode = _is.Read(this.iReturnCode, 0, false);
			this.sPayUrl = _is.Read(this.sPayUrl, 1, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iReturnCode,"iReturnCode");
			_ds.Display(this.sPayUrl,"sPayUrl");
		}
	}
}
