/*
 * Reports one largest resting order: its side, order count, time, price and volume. The five
 * fields are encoded under tags 0 to 4 and are read back and displayed in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///level2逐笔行情——最大买卖盘 
	/// </summary>
	public sealed class Level2LargestBidOfferRsp : ProtocolStruct
	{
		/// <summary>
		/// Defaults to 0 here, unlike the -1 in LargerOrderDesc, so an unset side reads as 0 next
		/// to the codes 1 and 2.
		/// </summary>
		private int iBSFlag_;
		private int iBidOfferNum_;
		/// <summary>
		/// Time is packed as hhmmssmmm in one int, so 93015500 is 09:30:15.500. The largest value,
		/// 235959999, still fits below the int limit of 2147483647.
		/// </summary>
		private int iTime_;
		private float fPrice_;
		/// <summary>
		/// Volume is a 64-bit integer, while price is a float.
		/// </summary>
		private long lVolume_;
		
		public Level2LargestBidOfferRsp()
		{
		}
		
		/// <summary>
		    ///买卖方向 1：买入挂单 2：卖出挂单/// </summary>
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
		    ///买卖方笔数/// </summary>
		public int iBidOfferNum
		{
			get
			{
				return iBidOfferNum_;
			}
			
			set
			{
				this.iBidOfferNum_ = value;
			}
		}
		/// <summary>
		    ///时间hhmmssmmm/// </summary>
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
		    ///价格/// </summary>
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
		    ///数量/// </summary>
		public long lVolume
		{
			get
			{
				return lVolume_;
			}
			
			set
			{
				this.lVolume_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iBSFlag, 0);
			_os.Write(this.iBidOfferNum, 1);
			_os.Write(this.iTime, 2);
			_os.Write(this.fPrice, 3);
			_os.Write(this.lVolume, 4);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iBSFlag = _is.Read(this.iBSFlag, 0, false);
			this.iBidOfferNum = _is.Read(this.iBidOfferNum, 1, false);
			this.iTime = _is.Read(this.iTime, 2, false);
			// The price read from the stream is cast to float before it is stored.
			this.fPrice = (float)_is.Read(this.fPrice, 3, false);
			this.lVolume = _is.Read(this.lVolume, 4, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iBSFlag, l.ej(1628106723));
			_ds.Display(this.iBidOfferNum, l.ej(1628106367));
			_ds.Display(this.iTime, l.ej(1628066483));
			_ds.Display(this.fPrice, l.ej(1628061923));
			_ds.Display(this.lVolume, l.ej(1628071713));
		}
	}
}
