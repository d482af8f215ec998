/*
 * Answers a per-stock limit-up projection with a return code and message, the security code, its
 * run of consecutive limit-up days with a text note, and the last limit-up reason. It also carries
 * related themes, the chance of another limit-up, related stocks and related push records. The ten
 * values use tags 0 to 9 in that order, which differs from the field declaration order, and
 * ReadFrom and Display keep the tag order. Lists start null and strings start empty.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///涨停推演——股票涨停推演应答 
	/// </summary>
	public sealed class LimitDeduceStockRsp : ProtocolStruct
	{
		private int iRetCode_;
		/// <summary>
		/// Counts consecutive limit-up days as an int, so 3 means three days running. sMDayNLimit
		/// carries a separate text form, and nothing here keeps the two in step.
		/// </summary>
		private int iContinue_;
		private List<LimitStockInSubject> vSubject_;
		/// <summary>
		/// A float rate whose scale, fraction or percentage, is not fixed by this class.
		/// </summary>
		private float fNextLimitRate_;
		private List<LimitRelateInfo> vLimitRelateInfo_;
		private string sRetMsg_ = string.Empty;
		private string sDtSecCode_ = string.Empty;
		private string sMDayNLimit_ = string.Empty;
		private string sReason_ = string.Empty;
		/// <summary>
		/// Declared last and written last at tag 9, after vLimitRelateInfo at tag 8.
		/// </summary>
		private List<RelatePushInfo> vRelateInfos_;
		
		public LimitDeduceStockRsp()
		{
		}
		
		/// <summary>
		    ///应答码 </summary>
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
		    ///应答码描述 </summary>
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
		    ///证券代码 </summary>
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
		/// <summary>
		    ///连续涨停天数 </summary>
		public int iContinue
		{
			get
			{
				return iContinue_;
			}
			
			set
			{
				this.iContinue_ = value;
			}
		}
		/// <summary>
		    ///连续涨停说明 </summary>
		public string sMDayNLimit
		{
			get
			{
				return sMDayNLimit_;
			}
			
			set
			{
				this.sMDayNLimit_ = value;
			}
		}
		/// <summary>
		    ///上次涨停原因 </summary>
		public string sReason
		{
			get
			{
				return sReason_;
			}
			
			set
			{
				this.sReason_ = value;
			}
		}
		/// <summary>
		    ///相关题材列表/// </summary>
		public List<LimitStockInSubject> vSubject
		{
			get
			{
				return vSubject_;
			}
			
			set
			{
				this.vSubject_ = value;
			}
		}
		/// <summary>
		    ///下次入选连板可能性 </summary>
		public float fNextLimitRate
		{
			get
			{
				return fNextLimitRate_;
			}
			
			set
			{
				this.fNextLimitRate_ = value;
			}
		}
		/// <summary>
		    ///相关的股票列表/// </summary>
		public List<LimitRelateInfo> vLimitRelateInfo
		{
			get
			{
				return vLimitRelateInfo_;
			}
			
			set
			{
				this.vLimitRelateInfo_ = value;
			}
		}
		
		/// <summary>
		    ///该股的跟涨推送记录 </summary>
		public List<RelatePushInfo> vRelateInfos
		{
			get
			{
				return vRelateInfos_;
			}
			
			set
			{
				this.vRelateInfos_ = value;
			}
		}
		
		/// <summary>
		/// Tags 0 to 9 must match ReadFrom one for one. A new field would take the next free tag,
		/// 10, on both sides.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRetCode, 0);
			_os.Write(this.sRetMsg, 1);
			_os.Write(this.sDtSecCode, 2);
			_os.Write(this.iContinue, 3);
			_os.Write(this.sMDayNLimit, 4);
			_os.Write(this.sReason, 5);
			_os.Write(this.vSubject, 6);
			_os.Write(this.fNextLimitRate, 7);
			_os.Write(this.vLimitRelateInfo, 8);
			_os.Write(this.vRelateInfos, 9);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRetCode = _is.Read(this.iRetCode, 0, false);
			this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
			this.sDtSecCode = _is.Read(this.sDtSecCode, 2, false);
			this.iContinue = _is.Read(this.iContinue, 3, false);
			this.sMDayNLimit = _is.Read(this.sMDayNLimit, 4, false);
			this.sReason = _is.Read(this.sReason, 5, false);
			this.vSubject = _is.Read(this.vSubject, 6, false);
			// Only the rate is cast to float, while the lists and strings take the result of Read
			// directly.
			this.fNextLimitRate = (float)_is.Read(this.fNextLimitRate, 7, false);
			this.vLimitRelateInfo = _is.Read(this.vLimitRelateInfo, 8, false);
			this.vRelateInfos = _is.Read(this.vRelateInfos, 9, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			// Prints each value with its label in tag order, and the final label is given as a
			// plain literal.
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRetCode, l.ej(1628065528));
			_ds.Display(this.sRetMsg, l.ej(1628065513));
			_ds.Display(this.sDtSecCode, l.ej(1628065587));
			_ds.Display(this.iContinue, l.ej(1628053184));
			_ds.Display(this.sMDayNLimit, l.ej(1628106470));
			_ds.Display(this.sReason, l.ej(1628071968));
			_ds.Display(this.vSubject, l.ej(1628106452));
			_ds.Display(this.fNextLimitRate, l.ej(1628051881));
			_ds.Display(this.vLimitRelateInfo, l.ej(1628106437));
			_ds.Display(this.vRelateInfos, "vRelateInfos");
		}
	}
}
