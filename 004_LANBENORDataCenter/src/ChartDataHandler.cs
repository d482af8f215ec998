/*
 * Caches chart data loaders for each security code: one per K-line type in chartDatas, and one per
 * calendar day for day trends in historyTrendChartDatas. Loaders are built on first request and
 * subscribed to quote pushes. Pushed quotes are routed by security code to every loader of that
 * code through HandleQuote. Once a cache holds more than 20 codes, adding a loader first evicts
 * the codes none of whose loaders has a positive reference count. A successful quote reconnect or
 * a cache-K-line module message calls DoChartsDataRequest, and dividend lists are fetched from the
 * financial data service and kept per code.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight.Messaging;

namespace LANBENOR.DataCenter
{
	public static partial class ChartDataHandler
	{
		/// <summary>
		/// A static class has no instance to register, so this random per-process string serves as
		/// the Messenger recipient.
		/// </summary>
		private static string myInstance;

		/// <summary>
		/// The outer key is the security code and the inner key is the line type, so each code has
		/// at most one cached loader per type.
		/// </summary>
		private static ConcurrentDictionary<string, ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader>> chartDatas;

		/// <summary>
		/// The inner key is the requested date cut to midnight, so any time on the same day finds
		/// the same loader.
		/// </summary>
		private static ConcurrentDictionary<string, ConcurrentDictionary<DateTime, IChartDataLoader>> historyTrendChartDatas;

		private static ConcurrentDictionary<string, List<DividendInfo>> dividendInfoDic;

		public static E_MULTI_DAY_TIME MultiDayType;

		static ChartDataHandler()
		{
			myInstance = Guid.NewGuid().ToString();
			chartDatas = new ConcurrentDictionary<string, ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader>>();
			historyTrendChartDatas = new ConcurrentDictionary<string, ConcurrentDictionary<DateTime, IChartDataLoader>>();
			dividendInfoDic = new ConcurrentDictionary<string, List<DividendInfo>>();
			MultiDayType = E_MULTI_DAY_TIME.E_MULTI_DAY_TIME_NONE;
			SocketFactory.QuoteSocket.RegisterOnConnectChanged(Guid.NewGuid(), OnQuoteConnectChanged);
			// The delegate ignores the message value: any E_MODULE_TYPE message sent with the
			// cache-K-line token triggers a new chart data request.
			Messenger.Default.Register<E_MODULE_TYPE>(myInstance, E_MODULE_TYPE.E_MODULE_TYPE_CACHEKLINE, delegate
			{
				DoChartsDataRequest();
			});
		}

		private static void OnQuoteConnectChanged(object sender, ConnectStatus status)
		{
			if (status == ConnectStatus.CONNECT_SUCCESS)
			{
				// The requests run on a pool thread, so the connect-status callback returns
				// without waiting for them.
				ThreadPoolManager.QueueWorkItem(delegate
				{
					DoChartsDataRequest();
				});
			}
		}

		public static IChartDataLoader GetDataLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration, DateTime? date = default(DateTime?))
		{
			if (string.IsNullOrEmpty(stockCode))
			{
				return null;
			}
			// Only a day trend with a date goes to the per-day cache; without a date it is cached
			// by line type like any other K line.
			if (lineType == E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY && date.HasValue)
			{
				return OnHistoryTrendLoadChartLoader(stockCode, date);
			}
			ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader> value = null;
			IChartDataLoader value2 = null;
			// A cached loader that is not a day trend and has a different restoration is not
			// replaced. It gets ClearData with the requested restoration and is then returned as
			// the same object.
			if (chartDatas.TryGetValue(stockCode, out value) && value.TryGetValue(lineType, out value2) && value2.LineType != E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY && value2.Restoration != restoration)
			{
				value2.ClearData(restoration);
			}
			// value2 stays null when either lookup misses, and only a miss builds a new loader.
			if (value2 != null)
			{
				return value2;
			}
			return OnLoadChartLoader(stockCode, lineType, restoration);
		}

		public static bool DeleteDataLoader(string stockCode)
		{
			if (string.IsNullOrEmpty(stockCode))
			{
				return false;
			}
			ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader> value;
			// On a miss TryRemove leaves value null, so disposal and unsubscribing run only for an
			// entry this call actually removed.
			bool flag = chartDatas.TryRemove(stockCode, out value);
			if (value != null)
			{
				value.Values?.ToList()?.ForEach(delegate(IChartDataLoader x)
				{
					x.Dispose();
				});
				// Unsubscribes with the same inner dictionary object that OnLoadChartLoader passed
				// to Subscribe for this code.
				QuoteCore.UnSubscribe(stockCode, value, OnQuoteCallBack, QuoteLevel.Basic);
				LoggerHelper.Logger.Info("退订" + stockCode + "获得数据");
			}
			return flag;
		}

		public static bool DeleteHistoryTrendDataLoader(string stockCode)
		{
			if (string.IsNullOrEmpty(stockCode))
			{
				return false;
			}
			ConcurrentDictionary<DateTime, IChartDataLoader> value;
			bool flag = historyTrendChartDatas.TryRemove(stockCode, out value);
			if (value != null)
			{
				value.Values?.ToList()?.ForEach(delegate(IChartDataLoader x)
				{
					x.Dispose();
				});
				LoggerHelper.Logger.Info("删除" + stockCode + "HistoryTrend");
			}
			return flag;
		}

		private static IChartDataLoader OnHistoryTrendLoadChartLoader(string stockCode, DateTime? date)
		{
			if (string.IsNullOrEmpty(stockCode) || !date.HasValue)
			{
				return null;
			}
			ConcurrentDictionary<DateTime, IChartDataLoader> value = null;
			IChartDataLoader value2 = null;
			// Drops the time of day, so requests at 09:00 and at 14:30 on the same day share one
			// key.
			DateTime key = new DateTime(date.Value.Year, date.Value.Month, date.Value.Day);
			if (historyTrendChartDatas.TryGetValue(stockCode, out value))
			{
				value.TryGetValue(key, out value2);
			}
			if (value2 == null)
			{
				// Today's date, read from server time, gets a live TrendChartDataLoader subscribed
				// to quotes. Any other day gets a TickTrendChartDataLoader with no subscription.
				// Both use BACKWARD restoration.
				if (key.ToShortDateString() == Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString())
				{
					value2 = new TrendChartDataLoader(stockCode, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, key);
					QuoteCore.Subscribe(stockCode, value2, OnHistoryTrendUpdateChartDataLoaderCallBack, QuoteLevel.Basic);
				}
				else
				{
					value2 = new TickTrendChartDataLoader(stockCode, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, key);
				}
				if (value2 != null)
				{
					// Eviction runs before the new loader is stored, so the 20-code check does not
					// count it.
					UpdateHistoryTrendCollection();
					// Eviction may just have removed this code's dictionary, so it is looked up
					// again instead of reusing the earlier one.
					if (!historyTrendChartDatas.TryGetValue(stockCode, out value))
					{
						value = new ConcurrentDictionary<DateTime, IChartDataLoader>();
						historyTrendChartDatas.TryAdd(stockCode, value);
					}
					value.TryAdd(key, value2);
					LoggerHelper.Logger.Info("创建历分时线表" + stockCode + "，日期" + key.ToShortDateString());
				}
			}
			return value2;
		}

		private static IChartDataLoader OnLoadChartLoader(string stockCode, E_K_LINE_TYPE lineType, E_RESTORATION_TYPE restoration)
		{
			if (string.IsNullOrEmpty(stockCode))
			{
				return null;
			}
			IChartDataLoader chartDataLoader = null;
			// The default branch covers the day trend, which is built with no date, and every
			// unlisted type, which gets a plain ChartDataLoader.
			switch (lineType)
			{
			case E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_WEEK:
				chartDataLoader = new TrendWeekChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_DAY:
				chartDataLoader = new DayChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_WEEK:
				chartDataLoader = new WeekChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_MONTH:
				chartDataLoader = new MonthChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_QUAR:
				chartDataLoader = new QuarChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_YEAR:
				chartDataLoader = new YearChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_MONTH:
				chartDataLoader = new TrendMonthChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_QUAR:
				chartDataLoader = new TrendQuarChartDataLoader(stockCode, lineType, restoration);
				break;
			case E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_YEAR:
				chartDataLoader = new TrendYearChartDataLoader(stockCode, lineType, restoration);
				break;
			default:
				if (lineType == E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY)
				{
					chartDataLoader = new TrendChartDataLoader(stockCode, lineType, restoration, null);
				}
				else
				{
					chartDataLoader = new ChartDataLoader(stockCode, lineType, restoration);
				}
				break;
			}
			if (chartDataLoader != null)
			{
				// As with history trends, eviction may drop this code's dictionary, so it is
				// looked up afresh below.
				UpdateChartDataLoaderCollection();
				ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader> value = null;
				if (chartDatas.TryGetValue(stockCode, out value))
				{
					// TryAdd keeps a loader already stored for this type by another thread.
					value.TryAdd(lineType, chartDataLoader);
				}
				else
				{
					value = new ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader>
					{
						[lineType] = chartDataLoader
					};
					chartDatas.TryAdd(stockCode, value);
				}
				// Each new loader subscribes again, passing the code's whole inner dictionary as
				// the subscriber object.
				if (chartDatas.TryGetValue(stockCode, out value))
				{
					QuoteCore.Subscribe(stockCode, value, OnQuoteCallBack, QuoteLevel.Basic);
				}
			}
			LoggerHelper.Logger.Info("创建" + stockCode + "的" + lineType.ToString() + "K线表");
			return chartDataLoader;
		}

		private static void UpdateChartDataLoaderCollection()
		{
			// With 21 or more codes cached, any code whose loaders all have a RefrenceCount of
			// zero or less is deleted. Keys returns a snapshot, so deleting inside the loop does
			// not disturb it.
			if (chartDatas.Count <= 20)
			{
				return;
			}
			foreach (string key in chartDatas.Keys)
			{
				if (!chartDatas[key].Values.ToList().Any((IChartDataLoader x) => x.RefrenceCount > 0))
				{
					DeleteDataLoader(key);
				}
			}
		}

		private static void UpdateHistoryTrendCollection()
		{
			if (historyTrendChartDatas.Count <= 20)
			{
				return;
			}
			foreach (string key in historyTrendChartDatas.Keys)
			{
				if (!historyTrendChartDatas[key].Values.ToList().Any((IChartDataLoader x) => x.RefrenceCount > 0))
				{
					DeleteHistoryTrendDataLoader(key);
				}
			}
		}

		private static void OnQuoteCallBack(SecQuote quoteData)
		{
			if (quoteData == null)
			{
				return;
			}
			LoggerHelper.Logger.Trace($"推送推送K线信息{quoteData}");
			ConcurrentDictionary<E_K_LINE_TYPE, IChartDataLoader> value = null;
			// The quote is matched by sDtSecCode; codes with no cached loaders are ignored.
			if (chartDatas.TryGetValue(quoteData.sDtSecCode, out value) && value != null)
			{
				// ToList copies the values first, so loaders added during this pass are not
				// visited.
				value.Values?.ToList()?.ForEach(delegate(IChartDataLoader x)
				{
					x.HandleQuote(quoteData);
				});
			}
		}

		private static void OnHistoryTrendUpdateChartDataLoaderCallBack(SecQuote quoteData)
		{
			if (quoteData == null)
			{
				return;
			}
			LoggerHelper.Logger.Trace($"推送推送历分时线表信息{quoteData}");
			ConcurrentDictionary<DateTime, IChartDataLoader> value = null;
			// Reaches every day's loader for the code, though only today's loader subscribes to
			// this callback.
			if (historyTrendChartDatas.TryGetValue(quoteData.sDtSecCode, out value) && value != null)
			{
				value.Values?.ToList()?.ForEach(delegate(IChartDataLoader x)
				{
					x.HandleQuote(quoteData);
				});
			}
		}

		public static List<DividendInfo> GetDividendInfos(string secCode)
		{
			if (string.IsNullOrEmpty(secCode))
			{
				return null;
			}
			List<DividendInfo> value = null;
			// An entry stored by this method can hold null when the response had no list, and such
			// a code is then returned as null without a new fetch.
			if (dividendInfoDic.TryGetValue(secCode, out value))
			{
				return value;
			}
			CodeDividendInfoRsp dividendInfo = GetDividendInfo(secCode);
			if (dividendInfo != null)
			{
				List<DividendInfo> vDividendInfo = dividendInfo?.stDividendItem?.vDividendInfo;
				// If two callers race, TryAdd keeps the list stored first.
				dividendInfoDic.TryAdd(secCode, vDividendInfo);
				return vDividendInfo;
			}
			return null;
		}

		public static DividendInfo GetLastDividendInfo(string secCode)
		{
			if (string.IsNullOrEmpty(secCode))
			{
				return null;
			}
			List<DividendInfo> value = null;
			if (dividendInfoDic.TryGetValue(secCode, out value))
			{
				// Gives null for a stored list that is empty or null.
				return value?.LastOrDefault();
			}
			CodeDividendInfoRsp dividendInfo = GetDividendInfo(secCode);
			if (dividendInfo != null)
			{
				List<DividendInfo> vDividendInfo = dividendInfo?.stDividendItem?.vDividendInfo;
				if (vDividendInfo != null)
				{
					// Only non-null lists are stored here, so a missing list is fetched again on
					// the next call.
					dividendInfoDic.TryAdd(secCode, vDividendInfo);
				}
				return vDividendInfo?.LastOrDefault();
			}
			return null;
		}

		private static CodeDividendInfoRsp GetDividendInfo(string secCode)
		{
			if (string.IsNullOrEmpty(secCode))
			{
				return null;
			}
			CodeDividendInfoReq codeDividendInfoReq = new CodeDividendInfoReq();
			// SH codes send 257 and every other market sends 258.
			codeDividendInfoReq.iMarket = ((ComponetConvert.GetMarketType(secCode) == E_MARKET_TYPE.E_MARKET_TYPE_SH) ? 257 : 258);
			codeDividendInfoReq.sCode = ComponetConvert.GetStockCode(secCode);
			// The range runs from 0 up to today's server date as an eight-digit yyyyMMdd integer.
			codeDividendInfoReq.iBeginDate = 0L;
			CodeDividendInfoReq codeDividendInfoReq2 = codeDividendInfoReq;
			DateTime dateTime = Singleton<QuoteTimeManager>.Instance.ServerTime;
			dateTime = dateTime.Date;
			codeDividendInfoReq2.iEndDate = int.Parse(dateTime.ToString("yyyyMMdd"));
			// Returns null when the service gives back no response.
			return DataCenterContext.Get<Service.IFinancialDataService>(null).GetCodeDividendInfo(codeDividendInfoReq)?.Data;
		}
	}
}
