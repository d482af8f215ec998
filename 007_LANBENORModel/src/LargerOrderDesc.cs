/*
 * Describes one tracked large trade: its date, time, buy/sell side, order size class, price,
 * quantity, amount and trade sequence number. The eight fields are written and read under tags 0
 * to 7 in declaration order, and Display prints them in that same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///大单追踪——大单信息返回体 
	/// </summary>
	public sealed class LargerOrderDesc : ProtocolStruct
	{
		private int iTrade_date_;
		private int iTime_;
		/// <summary>
		/// Starts at -1 rather than 0, so an unset side stays distinct from the documented codes 1
		/// (buy) and 2 (sell).
		/// </summary>
		private int iBSFlag_ = -1;
		/// <summary>
		/// Also starts at -1, outside the documented size classes 1 to 5, so a record whose class
		/// was never set or read can still be recognized.
		/// </summary>
		private int iZBD_ = -1;
		/// <summary>
		/// Price and amount are single-precision floats, which hold about 7 significant digits. An
		/// amount of 123456789 is stored as 123456792, the nearest value in steps of 8. Quantity
		/// and sequence number are 64-bit integers instead.
		/// </summary>
		private float fPrice_;
		private long lTradeQty_;
		private float fTradeMoney_;
		private long lTradeIndex_;
		
		public LargerOrderDesc()
		{
		}
		
		/// <summary>
		    ///日期/// </summary>
		public int iTrade_date
		{
			get
			{
				return iTrade_date_;
			}
			
			set
			{
				this.iTrade_date_ = value;
			}
		}
		/// <summary>
		    ///时间/// </summary>
		public int iTime
		{
			get
			{
				return iTime_;
			}
			
			set
			{
				this.iTime_ = value;
			}
		}
		/// <summary>
		    ///BS标识 1，买单。2，卖单- </summary>
		public int iBSFlag
		{
			get
			{
				return iBSFlag_;
			}
			
			set
			{
				this.iBSFlag_ = value;
			}
		}
		/// <summary>
		    ///单子标识 1：特大，2：大， 3：中， 4：小 5：成交汇总/// </summary>
		public int iZBD
		{
			get
			{
				return iZBD_;
			}
			
			set
			{
				this.iZBD_ = value;
			}
		}
		/// <summary>
		    ///委托价格/// </summary>
		public float fPrice
		{
			get
			{
				return fPrice_;
			}
			
			set
			{
				this.fPrice_ = value;
			}
		}
		/// <summary>
		    ///成交数量/// </summary>
		public long lTradeQty
		{
			get
			{
				return lTradeQty_;
			}
			
			set
			{
				this.lTradeQty_ = value;
			}
		}
		/// <summary>
		    ///成交金额/// </summary>
		public float fTradeMoney
		{
			get
			{
				return fTradeMoney_;
			}
			
			set
			{
				this.fTradeMoney_ = value;
			}
		}
		/// <summary>
		    ///成交序号/// </summary>
		public long lTradeIndex
		{
			get
			{
				return lTradeIndex_;
			}
			
			set
			{
				this.lTradeIndex_ = value;
			}
		}
		
		/// <summary>
		/// Tags 0 to 7 follow the field order, and ReadFrom must use the same numbers for each
		/// field.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iTrade_date, 0);
			_os.Write(this.iTime, 1);
			_os.Write(this.iBSFlag, 2);
			_os.Write(this.iZBD, 3);
			_os.Write(this.fPrice, 4);
			_os.Write(this.lTradeQty, 5);
			_os.Write(this.fTradeMoney, 6);
			_os.Write(this.lTradeIndex, 7);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iTrade_date = _is.Read(this.iTrade_date, 0, false);
			this.iTime = _is.Read(this.iTime, 1, false);
			this.iBSFlag = _is.Read(this.iBSFlag, 2, false);
			this.iZBD = _is.Read(this.iZBD, 3, false);
			// The value returned by Read is explicitly cast to float before it is stored, and
			// fTradeMoney below is handled the same way.
			this.fPrice = (float)_is.Read(this.fPrice, 4, false);
			this.lTradeQty = _is.Read(this.lTradeQty, 5, false);
			this.fTradeMoney = (float)_is.Read(this.fTradeMoney, 6, false);
			this.lTradeIndex = _is.Read(this.lTradeIndex, 7, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iTrade_date, l.ej(1628106741));
			_ds.Display(this.iTime, l.ej(1628066483));
			_ds.Display(this.iBSFlag, l.ej(1628106723));
			_ds.Display(this.iZBD, l.ej(1628106709));
			_ds.Display(this.fPrice, l.ej(1628061923));
			_ds.Display(this.lTradeQty, l.ej(1628106698));
			_ds.Display(this.fTradeMoney, l.ej(1628106682));
			_ds.Display(this.lTradeIndex, l.ej(1628106664));
		}
	}
}
