/*
 * Defines the wire messages for fetching a strategy's trading info for a date and for fetching
 * market trading-time windows. Each message is a ProtocolStruct that writes its properties under
 * fixed numeric tags in WriteTo, reads the same tags back in ReadFrom, and appends every field by
 * name in Display. The responses hold lists of TradingInfo and TradingTimeDesc, which go through
 * the same stream Write and Read calls as the scalar fields. TradingTimeDesc also gives typed
 * views over its raw ints. When an app setting asks for it, TradingTimeDesc moves decoded open and
 * close times onto today's date.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.Configuration;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
	public sealed class TradingInfoReq : ProtocolStruct
	{
		public TradingInfoReq()
		{
			pyw = 0;
			pyx = string.Empty;
		}

		private int pyw;
		public int iTradingDate
		{
			get { return pyw; }
			set { pyw = value; }
		}
		private string pyx;
		public string sStrategyId
		{
			get { return pyx; }
			set { pyx = value; }
		}
		/// <summary>
		/// The tags used here must stay equal to those in ReadFrom, because each value is read back
		/// by the tag it was written under.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iTradingDate, 0);
			_os.Write(sStrategyId, 1);
		}

		/// <summary>
		/// Each Read call gets the property's current value along with its tag, and the result is
		/// assigned back to the same property.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iTradingDate = _is.Read(iTradingDate, 0, false);
			sStrategyId = _is.Read(sStrategyId, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iTradingDate, "iTradingDate");
			_ds.Display(sStrategyId, "sStrategyId");
		}
	}
	public sealed class TradingInfoRsp : ProtocolStruct
	{
		public TradingInfoRsp()
		{
			pyy = 0;
			pyz = string.Empty;
			pza = string.Empty;
			// vTradingInfo starts null rather than as an empty list, so code that builds a
			// response and iterates it without decoding must check for null first.
			pzb = null;
		}

		private int pyy;
		public int iTradingDate
		{
			get { return pyy; }
			set { pyy = value; }
		}
		private string pyz;
		public string sStrategyId
		{
			get { return pyz; }
			set { pyz = value; }
		}
		private string pza;
		public string sStrategyName
		{
			get { return pza; }
			set { pza = value; }
		}
		private List<TradingInfo> pzb;
		public List<TradingInfo> vTradingInfo
		{
			get { return pzb; }
			set { pzb = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iTradingDate, 0);
			_os.Write(sStrategyId, 1);
			_os.Write(sStrategyName, 2);
			_os.Write(vTradingInfo, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iTradingDate = _is.Read(iTradingDate, 0, false);
			sStrategyId = _is.Read(sStrategyId, 1, false);
			sStrategyName = _is.Read(sStrategyName, 2, false);
			vTradingInfo = _is.Read(vTradingInfo, 3, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iTradingDate, "iTradingDate");
			_ds.Display(sStrategyId, "sStrategyId");
			_ds.Display(sStrategyName, "sStrategyName");
			_ds.Display(vTradingInfo, "vTradingInfo");
		}
	}
	/// <summary>
	/// Describes one market's trading window. The five ints are kept raw for the wire, and the
	/// read-only properties below give enum and DateTime views of them.
	/// </summary>
	public sealed class TradingTimeDesc : ProtocolStruct
	{
		public TradingTimeDesc()
		{
			pzc = 0;
			pzd = 0;
			pze = 0;
			pzf = 0;
			pzg = 0;
		}

		private int pzc;
		public int eMarketType
		{
			get { return pzc; }
			set { pzc = value; }
		}
		private int pzd;
		public int iOpenTime
		{
			get { return pzd; }
			set { pzd = value; }
		}
		/// <summary>
		/// The cast does not check the range, so an int with no matching E_MARKET_TYPE member gives
		/// an unnamed enum value instead of an error; the same holds for the two other enum views.
		/// </summary>
		public E_MARKET_TYPE MarketType
		{
			get
			{
				return (E_MARKET_TYPE)this.eMarketType;
			}
		}
		/// <summary>
		/// This is recomputed on every get from iOpenTime through DateTimeUtil.GetDateTime, so it
		/// reflects any later change to the raw value, including the rewrite in ReadFrom.
		/// </summary>
		public System.DateTime OpenTime
		{
			get
			{
				return DateTimeUtil.GetDateTime(this.iOpenTime);
			}
		}
		public System.DateTime CloseTime
		{
			get
			{
				return DateTimeUtil.GetDateTime(this.iCloseTime);
			}
		}
		public E_TRADING_TIME_TYPE TradingTimeType
		{
			get
			{
				return (E_TRADING_TIME_TYPE)this.eTradingTimeType;
			}
		}
		public E_TRADING_DEAL_TYPE TradingDealType
		{
			get
			{
				return (E_TRADING_DEAL_TYPE)this.eTradingDealType;
			}
		}

		private int pze;
		public int iCloseTime
		{
			get { return pze; }
			set { pze = value; }
		}
		private int pzf;
		public int eTradingTimeType
		{
			get { return pzf; }
			set { pzf = value; }
		}
		private int pzg;
		public int eTradingDealType
		{
			get { return pzg; }
			set { pzg = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(eMarketType, 0);
			_os.Write(iOpenTime, 1);
			_os.Write(iCloseTime, 2);
			_os.Write(eTradingTimeType, 3);
			_os.Write(eTradingDealType, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// All five tags are read first, because the simulation block below rebuilds iOpenTime
			// and iCloseTime from their decoded values. Convert.ToBoolean returns false when the
			// setting is missing (null) and throws FormatException for text other than true or
			// false.
			eMarketType = _is.Read(eMarketType, 0, false);
			iOpenTime = _is.Read(iOpenTime, 1, false);
			iCloseTime = _is.Read(iCloseTime, 2, false);
			eTradingTimeType = _is.Read(eTradingTimeType, 3, false);
			eTradingDealType = _is.Read(eTradingDealType, 4, false);

			//测试的需要，需要模拟交易时间
			if (Convert.ToBoolean(ConfigurationManager.AppSettings["IsSimulatedTradingTime"]))
			{
				//设置为当前的今天
				var now = DateTime.Now;
				// Only the hour, minute and second of the decoded time are kept; the year, month
				// and day come from DateTime.Now. For example, an opening time of 09:30:00 becomes
				// today at 09:30:00 local time, and is then stored back as a timestamp.
				var time = DateTimeUtil.GetDateTime(this.iOpenTime);
				time = new DateTime(now.Year, now.Month, now.Day, time.Hour, time.Minute, time.Second);
				this.iOpenTime = DateTimeUtil.GetTimeStamp(time);

				time = DateTimeUtil.GetDateTime(this.iCloseTime);
				time = new DateTime(now.Year, now.Month, now.Day, time.Hour, time.Minute, time.Second);
				this.iCloseTime = DateTimeUtil.GetTimeStamp(time);

				// The decoded deal type is overwritten whatever was received, so TradingDealType
				// reports SIMULATION for every description read while the setting is on.
				this.eTradingDealType = (int)E_TRADING_DEAL_TYPE.SIMULATION;
			}
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(eMarketType, "eMarketType");
			_ds.Display(iOpenTime, "iOpenTime");
			_ds.Display(iCloseTime, "iCloseTime");
			_ds.Display(eTradingTimeType, "eTradingTimeType");
			_ds.Display(eTradingDealType, "eTradingDealType");
		}
	}
	public sealed class TradingTimeReq : ProtocolStruct
	{
		public TradingTimeReq()
		{
			pzh = 0;
			pzi = null;
		}

		private int pzh;
		public int iLocalTime
		{
			get { return pzh; }
			set { pzh = value; }
		}
		private byte[] pzi;
		public byte[] vGuid
		{
			get { return pzi; }
			set { pzi = value; }
		}
		/// <summary>
		/// iLocalTime goes under tag 0 and vGuid under tag 1. vGuid is passed as it stands, null if
		/// it was never set.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iLocalTime, 0);
			_os.Write(vGuid, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iLocalTime = _is.Read(iLocalTime, 0, false);
			vGuid = _is.Read(vGuid, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iLocalTime, "iLocalTime");
			_ds.Display(vGuid, "vGuid");
		}
	}
	public sealed class TradingTimeRsp : ProtocolStruct
	{
		public TradingTimeRsp()
		{
			pzj = 0;
			// vTradingTimeDesc starts null, just as vTradingInfo does in TradingInfoRsp.
			pzk = null;
		}

		private int pzj;
		public int iNow
		{
			get { return pzj; }
			set { pzj = value; }
		}
		private List<TradingTimeDesc> pzk;
		public List<TradingTimeDesc> vTradingTimeDesc
		{
			get { return pzk; }
			set { pzk = value; }
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iNow, 0);
			_os.Write(vTradingTimeDesc, 1);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iNow = _is.Read(iNow, 0, false);
			vTradingTimeDesc = _is.Read(vTradingTimeDesc, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iNow, "iNow");
			_ds.Display(vTradingTimeDesc, "vTradingTimeDesc");
		}
	}
}
