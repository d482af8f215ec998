/*
 * Response message carrying one bool, bOpen, at tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetGoldenStockSwitchRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Defaults to true, not false, so a fresh response reads as open before any decoding.
		/// </summary>
		bool open = true;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetGoldenStockSwitchRsp()
		{
		}
	
		public bool bOpen
		{
			get
			{
				return open;
			}
			set
			{
				this.open = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(bOpen, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The bool is boxed to object for the Read call, and the returned object is cast back
			// to bool. That cast succeeds only if Read hands back a boxed bool.
			this.bOpen = (bool) _is.Read((object) this.bOpen, 0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.bOpen,"bOpen");
		}
	}
}
