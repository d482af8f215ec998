/*
 * Response message carrying a list of strings under tag 0, with the same tag used to encode,
 * decode and display it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetDtSecListRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until assigned or decoded. The generic string overloads of Write, Read and Display
		/// handle it as a list.
		/// </summary>
		List<string> dtSecCodes;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetDtSecListRsp()
		{
		}
	
		public List<string> vDtSecCode
		{
			get
			{
				return dtSecCodes;
			}
			set
			{
				this.dtSecCodes = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write<string>(vDtSecCode, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The existing list reference goes into Read, and it is replaced by whatever Read
			// returns.
			this.vDtSecCode = _is.Read<string>(this.vDtSecCode, 0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<string>(this.vDtSecCode,"vDtSecCode");
		}
	}
}
