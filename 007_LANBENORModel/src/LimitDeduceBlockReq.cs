/*
 * Requests the limit-up projection for one theme block, sending only its block code under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///涨停推演——题材推演 
	/// </summary>
	public sealed class LimitDeduceBlockReq : ProtocolStruct
	{
		/// <summary>
		/// Empty string by default, so a request that was never set still encodes a non-null code.
		/// </summary>
		private string sBlockCode_ = string.Empty;
		
		public LimitDeduceBlockReq()
		{
		}
		
		/// <summary>
		    ///题材code/// </summary>
		public string sBlockCode
		{
			get
			{
				return sBlockCode_;
			}
			
			set
			{
				this.sBlockCode_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sBlockCode, 0);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is passed in and replaced by the decoded string.
			this.sBlockCode = _is.Read(this.sBlockCode, 0, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sBlockCode, l.ej(1628073549));
		}
	}
}
