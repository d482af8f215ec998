/*
 * Describes one price level of an order book: its price, total volume, number of queued orders,
 * and the queue of OrderInfo entries. Fields are encoded under tags 0 to 3 and decoded and
 * displayed in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///order level 
	/// </summary>
	public sealed class LevelInfo : ProtocolStruct
	{
		private float fLevelPx_;
		private long lLevelVol_;
		/// <summary>
		/// The queue count is stored apart from vDetailQueue, and nothing here checks one against
		/// the other. A count of 50 can therefore travel with a shorter listed queue.
		/// </summary>
		private int iQueueCnt_;
		/// <summary>
		/// Null until it is set or read.
		/// </summary>
		private List<OrderInfo> vDetailQueue_;
		
		public LevelInfo()
		{
		}
		
		/// <summary>
		    ///档位价格/// </summary>
		public float fLevelPx
		{
			get
			{
				return fLevelPx_;
			}
			
			set
			{
				this.fLevelPx_ = value;
			}
		}
		/// <summary>
		    ///档位量/// </summary>
		public long lLevelVol
		{
			get
			{
				return lLevelVol_;
			}
			
			set
			{
				this.lLevelVol_ = value;
			}
		}
		/// <summary>
		    ///档位委托数量/// </summary>
		public int iQueueCnt
		{
			get
			{
				return iQueueCnt_;
			}
			
			set
			{
				this.iQueueCnt_ = value;
			}
		}
		/// <summary>
		    ///档位队列/// </summary>
		public List<OrderInfo> vDetailQueue
		{
			get
			{
				return vDetailQueue_;
			}
			
			set
			{
				this.vDetailQueue_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.fLevelPx, 0);
			_os.Write(this.lLevelVol, 1);
			_os.Write(this.iQueueCnt, 2);
			_os.Write(this.vDetailQueue, 3);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Only the price result is cast to float, and the other fields take the result of Read
			// as it is.
			this.fLevelPx = (float)_is.Read(this.fLevelPx, 0, false);
			this.lLevelVol = _is.Read(this.lLevelVol, 1, false);
			this.iQueueCnt = _is.Read(this.iQueueCnt, 2, false);
			this.vDetailQueue = _is.Read(this.vDetailQueue, 3, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.fLevelPx, l.ej(1628106326));
			_ds.Display(this.lLevelVol, l.ej(1628106311));
			_ds.Display(this.iQueueCnt, l.ej(1628106295));
			_ds.Display(this.vDetailQueue, l.ej(1628106279));
		}
	}
}
