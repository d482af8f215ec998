/*
 * Requests the limit-up projection for one security, sending only its code under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///涨停推演——股票涨停推演 
	/// </summary>
	public sealed class LimitDeduceStockReq : ProtocolStruct
	{
		/// <summary>
		/// Empty by default, so a request that was never set still encodes a non-null code.
		/// </summary>
		private string sDtSecCode_ = string.Empty;
		
		public LimitDeduceStockReq()
		{
		}
		
		/// <summary>
		    ///证券代码/// </summary>
		public string sDtSecCode
		{
			get
			{
				return sDtSecCode_;
			}
			
			set
			{
				this.sDtSecCode_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sDtSecCode, 0);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current value is passed in and replaced by the string decoded from tag 0.
			this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sDtSecCode, l.ej(1628065587));
		}
	}
}
