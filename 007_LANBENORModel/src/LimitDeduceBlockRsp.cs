/*
 * Answers a theme-block projection with a return code, a message, the block code and one nested
 * LimitStockInSubject. Tags follow the property order 0 to 3, not the field declaration order, and
 * ReadFrom and Display use the same sequence.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///涨停推演——题材涨停推演应答体 
	/// </summary>
	public sealed class LimitDeduceBlockRsp : ProtocolStruct
	{
		private int iRetCode_;
		/// <summary>
		/// Null until assigned or decoded, while the strings below start empty.
		/// </summary>
		private LimitStockInSubject stLimitStockInSubject_;
		private string sRetMsg_ = string.Empty;
		private string sBlockCode_ = string.Empty;
		
		public LimitDeduceBlockRsp()
		{
		}
		
		/// <summary>
		    ///应答码/// </summary>
		public int iRetCode
		{
			get
			{
				return iRetCode_;
			}
			
			set
			{
				this.iRetCode_ = value;
			}
		}
		/// <summary>
		    ///应答码描述/// </summary>
		public string sRetMsg
		{
			get
			{
				return sRetMsg_;
			}
			
			set
			{
				this.sRetMsg_ = value;
			}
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
		/// <summary>
		    ///龙头股推演/// </summary>
		public LimitStockInSubject stLimitStockInSubject
		{
			get
			{
				return stLimitStockInSubject_;
			}
			
			set
			{
				this.stLimitStockInSubject_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The return code and message go first, then the block code, then the nested result at
			// tag 3.
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
			_os.Write(this.sBlockCode, 2);
			_os.Write(this.stLimitStockInSubject, 3);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this.iRetCode, 0, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
			this.sBlockCode = _is.Read(this.sBlockCode, 2, false);
			// The nested struct is read with the tag-only generic Read, so a new object replaces
			// the old one.
			this.stLimitStockInSubject = _is.Read<LimitStockInSubject>(3, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRetCode, l.ej(1628065528));
			_ds.Display(this.sRetMsg, l.ej(1628065513));
			_ds.Display(this.sBlockCode, l.ej(1628073549));
			_ds.Display(this.stLimitStockInSubject, l.ej(1628106242));
		}
	}
}
