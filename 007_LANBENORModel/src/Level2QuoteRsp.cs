/*
 * Wraps a list of per-security level-2 quotes as the whole reply, written and read under tag 0 and
 * displayed under one label.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///逐笔行情返回体 
	/// </summary>
	public sealed class Level2QuoteRsp : ProtocolStruct
	{
		/// <summary>
		/// No initializer, so the list is null until assigned or decoded.
		/// </summary>
		private List<SecLevel2Quote> vSecLevel2Quote_;
		
		public Level2QuoteRsp()
		{
		}
		
		/// <summary>
		    ///股票兼容指数数据/// </summary>
		public List<SecLevel2Quote> vSecLevel2Quote
		{
			get
			{
				return vSecLevel2Quote_;
			}
			
			set
			{
				this.vSecLevel2Quote_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vSecLevel2Quote, 0);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Decoding replaces the list reference as a whole.
			this.vSecLevel2Quote = _is.Read(this.vSecLevel2Quote, 0, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vSecLevel2Quote, l.ej(1628106348));
		}
	}
}
