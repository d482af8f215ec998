/*
 * Lists the stocks that hit the daily price limit on one date. The date goes under tag 0 and the
 * StockBaseInfo list under tag 1, and both are written, read and displayed in that order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///当天涨停股列表 
	/// </summary>
	public sealed class LimitConstituentStock : ProtocolStruct
	{
		/// <summary>
		/// The date is held as an int and is 0 until set or read.
		/// </summary>
		private int iDate_;
		/// <summary>
		/// Null until assigned or decoded.
		/// </summary>
		private List<StockBaseInfo> vLimitStock_;
		
		public LimitConstituentStock()
		{
		}
		
		/// <summary>
		    ///日期 </summary>
		public int iDate
		{
			get
			{
				return iDate_;
			}
			
			set
			{
				this.iDate_ = value;
			}
		}
		/// <summary>
		    ///涨停列表 </summary>
		public List<StockBaseInfo> vLimitStock
		{
			get
			{
				return vLimitStock_;
			}
			
			set
			{
				this.vLimitStock_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iDate, 0);
			_os.Write(this.vLimitStock, 1);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iDate = _is.Read(this.iDate, 0, false);
			// The decoded list replaces the previous one as a whole.
			this.vLimitStock = _is.Read(this.vLimitStock, 1, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iDate, l.ej(1628073872));
			_ds.Display(this.vLimitStock, l.ej(1628106260));
		}
	}
}
