/*
 * Turns several pool-record shapes into one flat PoolDataModel used to bind pool data to the front
 * end. Each constructor works on its own, with no shared state between them. Each one copies code
 * and name and passes raw time text through DateTimeUtil.UnixTimeToTime. It keeps both an "HH:mm"
 * display string and a nullable DateTime, formats prices as text, and sets pooType together with
 * the IsHistory and IsPoolTwoDrawTag flags. The other classes are the incoming records and the
 * response wrappers that hold them in vItem lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// 选股池数据模块(整合全部),用于前台绑定数据
    /// </summary>
    public class PoolDataModel
    {
        /// <summary>
        /// 标签 1:一号池 2:二号池
        /// </summary>
        public int pooType { get; set; }
        /// <summary>
        /// 是否历史标签(针对当前一号池进出池 调仓表格)
        /// </summary>
        public bool IsHistory { get; set; }
        /// <summary>
        /// 是否二号池画线标签（需标记三号池历史数据的转出和一号池的买入之间）
        /// </summary>
        public bool IsPoolTwoDrawTag { get; set; }
        /// <summary>
        /// 标签 1:一号池当天记录 2:一号池历史记录 3:二号池记录
        /// </summary>
        public int Tab { get; set; }
        /// <summary>
        /// 证券代码
        /// </summary>
        public string SecCode { get; set; }
        /// <summary>
        /// 证券名称
        /// </summary>
        public string StockName { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string DealTime { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public string DealTimeOriginal { get; set; }
        /// <summary>
        /// 买入时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 买入时间
        /// </summary>
        public DateTime? CreateTimeDate { get; set; }
        /// <summary>
        /// 买入时间
        /// </summary>
        private string lCreateTime { get; set; }
        /// <summary>
        /// 最高收益
        /// </summary>
        public string HighProfitRate { get; set; }
        /// <summary>
        /// 最高收益时间
        /// </summary>
        public string HighProfitTime { get; set; }
        /// <summary>
        /// 最高收益时间
        /// </summary>
        public DateTime? HighProfitTimeDate { get; set; }
        /// <summary>
        /// T+N日
        /// </summary>
        public string Day { get; set; }
        /// <summary>
        /// 选股原因（买入原因）
        /// </summary>
        public string SelectReason { get; set; }
        /// <summary>
        /// 买入价
        /// </summary>
        public string BuyPrice { get; set; }
        /// <summary>
        /// 选股器ID
        /// </summary>
        public string SelectSecId { get; set; }
        /// <summary>
        /// 轮训计划ID
        /// </summary>
        public string CircleId { get; set; }
        /// <summary>
        /// 调仓ID
        /// </summary>
        public string TransferId { get; set; }

        /// <summary>
        /// 仓位调整
        /// </summary>
        public string PositionChange { get; set; }

        /// <summary>
        /// 调仓买卖状态：0：买入 1：卖出
        /// </summary>
        public int TransferType { get; set; }
        /// <summary>
        /// 止损
        /// </summary>
        public string FStopLoss { get; set; }
        /// <summary>
        /// 一号池拟买价
        /// </summary>
        public string EntrustPrice { get; set; }
        /// <summary>
        /// 持仓价
        /// </summary>
        public string CostPrice { get; set; }
        /// <summary>
        /// 区间涨幅
        /// </summary>
        public double TotalIncrease { get; set; }
        /// <summary>
        /// 当前仓位
        /// </summary>
        public string Position { get; set; }
        /// <summary>
        /// 减仓时间
        /// </summary>
        public List<string> MinusPositionTimes { get; set; }
        /// <summary>
        /// 加仓时间
        /// </summary>
        public List<string> PositionTimes { get; set; }
        /// <summary>
        /// 转出时间
        /// </summary>
        public string transferOutTime { get; set; }


        /// <summary>
        /// Builds a pool-one row from a same-day record, so IsHistory is false. When createTime is
        /// null or empty, CreateTime stays "--" and CreateTimeDate stays null.
        /// </summary>
        public PoolDataModel(PoolOneTodayModel item)
        {
            SecCode = item.secCode;
            StockName = item.secName;
            DealTime = string.Empty;
            lCreateTime = item.createTime;
            CreateTime = "--";
            IsHistory = false;
            if (!string.IsNullOrEmpty(lCreateTime))
            {
                DateTime cTime = DateTimeUtil.UnixTimeToTime(lCreateTime);
                // The display text keeps only the time of day, so CreateTimeDate holds the full
                // value with its date.
                CreateTime = cTime.ToString("HH:mm");
                CreateTimeDate = cTime;
            }
            if (!string.IsNullOrEmpty(item.highProfitTime))
            {
                // HighProfitTime keeps the raw text and HighProfitTimeDate holds the converted
                // value; both stay null when the source is empty.
                HighProfitTime = item.highProfitTime;
                DateTime hpTime = DateTimeUtil.UnixTimeToTime(HighProfitTime);
                HighProfitTimeDate = hpTime;
            }
            // "f2" rounds to two decimals in the current culture, e.g. 12.5 becomes "12.50".
            BuyPrice = item.buyPrice.ToString("f2") ?? string.Empty;
            // Concatenating the double uses default formatting with no fixed decimals, so 3.1
            // stays "3.1".
            HighProfitRate = item.highProfitRate + "";
            // Appends the day suffix, e.g. day 3 becomes "3日".
            Day = item.day + "日";
            SelectReason = item.selectReason;
            pooType = 1;
        }
        /// <summary>
        /// Builds a pool-one history row. Unlike the same-day constructor, it copies TransferId,
        /// sets IsHistory to true, and takes highProfitRate as text, with null becoming empty.
        /// </summary>
        public PoolDataModel(PoolOneItem item)
        {
            SecCode = item.sSecCode;
            StockName = item.sSecName;
            DealTime = string.Empty;
            lCreateTime = item.lCreateTime;
            CreateTime = "--";
            if (!string.IsNullOrEmpty(lCreateTime))
            {
                DateTime cTime = DateTimeUtil.UnixTimeToTime(lCreateTime);
                CreateTime = cTime.ToString("HH:mm");
                CreateTimeDate = cTime;
            }
            if (!string.IsNullOrEmpty(item.highProfitTime))
            {
                HighProfitTime = item.highProfitTime;
                // This source sends the high-profit time as month-day text with no year, unlike
                // the other sources, which send Unix time; the most recent year that gives a valid,
                // non-future date is used, and text that does not match leaves the date null.
                HighProfitTimeDate = ParseMonthDayTime(HighProfitTime);
            }
            BuyPrice = item.fBuyPrice.ToString("f2") ?? string.Empty;
            HighProfitRate = item.highProfitRate ?? string.Empty;
            Day = item.day + "日";
            SelectReason = item.sSelectReason;
            TransferId = item.sTransferId;
            pooType = 1;
            IsHistory = true;
        }
        /// <summary>
        /// Returns null when no year in the search window yields a parsable, non-future time. For
        /// example, if it is now March, "12-31 10:00:00" is in the future for this year, so it
        /// resolves to December 31 of last year.
        /// </summary>
        private static DateTime? ParseMonthDayTime(string text)
        {
            DateTime now = DateTime.Now;
            // The window covers eight years, from the current year down to seven years back; older
            // matches are never found.
            for (int year = now.Year; year > now.Year - 8; year--)
            {
                DateTime t;
                // The text must be exactly "MM-dd HH:mm:ss" with two-digit fields, so "3-5
                // 9:00:00" never matches. "02-29 …" fails to parse in non-leap years, and the loop
                // moves on to the nearest earlier leap year in the window.
                if (DateTime.TryParseExact(year.ToString("D4", CultureInfo.InvariantCulture) + "-" + text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t) && t <= now)
                {
                    return t;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds a pool-two history row. It always sets IsHistory and IsPoolTwoDrawTag and leaves
        /// DealTime and the high-profit fields null.
        /// </summary>
        public PoolDataModel(PoolTwoHistoryItem item)
        {
            SecCode = item.sSecCode;
            StockName = item.sSecName;
            // A null lCreateTime becomes empty, so the emptiness check below skips conversion and
            // CreateTime stays "--".
            lCreateTime = item.lCreateTime ?? string.Empty;
            CreateTime = "--";
            if (!string.IsNullOrEmpty(lCreateTime))
            {
                DateTime cTime = DateTimeUtil.UnixTimeToTime(lCreateTime);
                CreateTime = cTime.ToString("HH:mm");
                CreateTimeDate = cTime;
            }
            BuyPrice = item.fBuyPrice.ToString("f2");
            Day = item.day + "日";
            SelectReason = item.buyReason;
            transferOutTime = item.transferOutTime;
            // The lists are copied into new instances, so later changes to the source lists do not
            // reach the model. A null source leaves the property null, so readers must check for
            // null.
            if (item.minusPositionTimes != null)
            {
                MinusPositionTimes = new List<string>(item.minusPositionTimes);
            }
            if (item.positionTimes != null)
            {
                PositionTimes = new List<string>(item.positionTimes);
            }
            // TotalIncrease stays a double here; nothing in this constructor formats or rounds it.
            TotalIncrease = item.totalIncrease;
            CostPrice = item.costPrice.ToString("f2");
            
            pooType = 2;
            IsHistory = true;
            IsPoolTwoDrawTag = true;
        }
        /// <summary>
        /// Builds a pool-two row for the given tab. The tab chooses which source time becomes
        /// CreateTime and whether the draw tag depends on a deal time.
        /// </summary>
        public PoolDataModel(PoolTwoModel item, int tab)
        {
            Tab = tab;
            SecCode = item.secCode;
            StockName = item.secName;
            CreateTime = "--";
            SelectSecId = item.selectSecId;
            // Tab 1 uses createTime; any other tab value uses buildTime.
            if (tab == 1)
            {
                lCreateTime = item.createTime;
            }
            else
            {
                lCreateTime = item.buildTime;
            }
            if (!string.IsNullOrEmpty(lCreateTime))
            {
                DateTime cTime = DateTimeUtil.UnixTimeToTime(lCreateTime);
                CreateTime = cTime.ToString("HH:mm");
                CreateTimeDate = cTime;
                // A row counts as current only when its time falls on today's calendar date with
                // an hour of 15 or less, which includes 15:59. A time of 15:30 today is current,
                // while 16:00 today or any time yesterday is history. A missing time is also
                // history.
                if (cTime.Year == DateTime.Now.Year && cTime.Month == DateTime.Now.Month && cTime.Day == DateTime.Now.Day && cTime.Hour <= 15)
                {
                    IsHistory = false;
                }
                else
                {
                    IsHistory = true;
                }
            }
            else
            {
                IsHistory = true;
            }
            DealTimeOriginal = item.dealTime ?? string.Empty;

            // DealTime shows "--" unless a non-empty deal time is converted below.
            // DealTimeOriginal keeps the raw text, with null turned into empty.
            DealTime = "--";
            // On tab 1 the draw tag is always set. On other tabs it is set only when a deal time
            // exists.
            if (tab == 1)
            {
                IsPoolTwoDrawTag = true;
            }
            else
            {
                if (!string.IsNullOrEmpty(DealTimeOriginal))
                {
                    DateTime dTime = DateTimeUtil.UnixTimeToTime(DealTimeOriginal);
                    DealTime = dTime.ToString("HH:mm");
                    
                    IsPoolTwoDrawTag = true;
                }
                else
                {
                    IsPoolTwoDrawTag = false;
                }
            }
            BuyPrice = item.buyPrice.ToString("f2");
            Day = item.day + "日";
            SelectReason = item.selectReason;
            // Falls back to entrustPrice only when buyPrice is exactly 0. With buyPrice 0 and
            // entrustPrice 10.2 this gives "10.20", while BuyPrice above still reads "0.00".
            EntrustPrice = item.buyPrice == 0 ? item.entrustPrice.ToString("f2") : item.buyPrice.ToString("f2");
            CostPrice = item.costPrice.ToString("f2");
            FStopLoss = item.fStopLoss.ToString("f2");
            PositionChange = item.positionChange;
            // Null or empty position shows "--"; otherwise a percent sign is appended, e.g. "30"
            // becomes "30%".
            if (string.IsNullOrEmpty(item.position))
            {
                Position = "--";
            }
            else
            {
                Position = item.position + "%";
            }
            pooType = 2;
        }
        /// <summary>
        /// 精选策略
        /// </summary>
        /// <param name="item"></param>
        /// <param name="poolType">1：一号池 2:二号池</param>
        public PoolDataModel(AdvisorExploitsModel item,int poolType)
        {
            // Builds a row from a featured-strategy record. pooType is taken from the argument as
            // given, and IsHistory is always true.
            SecCode = item.secCode;
            StockName = item.secName;
            DealTime = string.Empty;
            lCreateTime = item.createTime;
            CreateTime = "--";
            if (!string.IsNullOrEmpty(lCreateTime))
            {
                DateTime cTime = DateTimeUtil.UnixTimeToTime(lCreateTime);
                CreateTime = cTime.ToString("HH:mm");
                CreateTimeDate = cTime;
            }
            if (!string.IsNullOrEmpty(item.highProfitTime))
            {
                HighProfitTime = item.highProfitTime;
                DateTime hpTime = DateTimeUtil.UnixTimeToTime(HighProfitTime);
                HighProfitTimeDate = hpTime;
            }
            // Unlike the other constructors, the buy price here is not fixed to two decimals; it
            // uses default double formatting.
            BuyPrice = item.buyPrice + "";
            HighProfitRate = item.highProfitRate + "";
            Day = item.day + "日";
            SelectReason = item.selectReason;
            pooType = poolType;
            IsHistory = true;
        }
    }
    /// <summary>
    /// Plain list entry with no logic; each value is stored exactly as received.
    /// </summary>
    public class PoolListItem
    {
        public string poolName { get; set; }
        public int poolId { get; set; }
        public int poolType { get; set; }
        public double strategyRate { get; set; }
        public double incrRate { get; set; }
    }
    /// <summary>
    /// 一号池记录返回数据实体
    /// </summary>
    public class PoolOneHistoryModel
    {
        /// <summary>
        /// Wrapper for a pool-one history response. Nothing in this file reads iStatus or iTotal,
        /// or checks iTotal against the vItem count.
        /// </summary>
        public int iStatus { get; set; }
        public int iTotal { get; set; }
        public string sPoolIntro { get; set; }
        public string circleId { get; set; }
        public List<PoolOneItem> vItem { get; set; }
    }

    /// <summary>
    /// Pool-one history record. The PoolDataModel constructor reads the code, name, lCreateTime,
    /// highProfitTime, fBuyPrice, highProfitRate, day, sSelectReason and sTransferId.
    /// </summary>
    public class PoolOneItem
    {
        public string autoPrice { get; set; }
        public int day { get; set; }
        public double fBuyPrice { get; set; }
        public string fStopGain { get; set; }
        public double fStopLoss { get; set; }
        public string highProfitRate { get; set; }
        public string iTransferType { get; set; }
        public string lCreateTime { get; set; }
        public string position { get; set; }
        public string positionTime { get; set; }
        public string sPoolId { get; set; }
        public string sSecCode { get; set; }
        public string sSecName { get; set; }
        public string sSelectReason { get; set; }
        public string sTransferId { get; set; }
        public string totalIncrease { get; set; }
        public string transferOutTime { get; set; }
        /// <summary>
        /// 最高收益时间
        /// </summary>
        public string highProfitTime { get; set; }
    }
    /// <summary>
    /// 一号池当天记录实体
    /// </summary>
    public class PoolOneTodayModel
    {
        /// <summary>
        /// Same-day pool-one record. Here highProfitRate is a double, whereas PoolOneItem carries
        /// it as text, so the two constructors format it differently.
        /// </summary>
        public string secCode { get; set; }
        public string secName { get; set; }
        public string dealTime { get; set; }
        public string createTime { get; set; }
        public double highProfitRate { get; set; }
        public string highProfitTime { get; set; }
        public int day { get; set; }
        public string selectReason { get; set; }
        public double buyPrice { get; set; }
        public string selectSecId { get; set; }
        public string circleId { get; set; }
    }
    /// <summary>
    /// Pool-two history record. The constructor uses buyReason as the select reason and copies the
    /// two time lists, costPrice and totalIncrease.
    /// </summary>
    public class PoolTwoHistoryItem
    {
        public string buyReason { get; set; }
        public double costPrice { get; set; }
        public int day { get; set; }
        public double fBuyPrice { get; set; }
        public double fStopLoss { get; set; }
        public string lCreateTime { get; set; }
        public List<string> minusPositionTimes { get; set; }
        public string newReason { get; set; }
        public string position { get; set; }
        public List<string> positionTimes { get; set; }
        public int sPoolId { get; set; }
        public string sSecCode { get; set; }
        public string sSecName { get; set; }
        public string sTransferId { get; set; }
        public string secId { get; set; }
        public double sellPrice { get; set; }
        public string sellReason { get; set; }
        public double totalIncrease { get; set; }
        public List<TransferLogListItem> transferLogList { get; set; }
        public string transferOutTime { get; set; }
    }
    /// <summary>
    /// Wrapper for a pool-two history response, carrying status, total, circle id and the vItem
    /// records.
    /// </summary>
    public class PoolTwoHistoryModel
    {
        public int iStatus { get; set; }
        public int iTotal { get; set; }
        public string circleId { get; set; }
        public List<PoolTwoHistoryItem> vItem { get; set; }
    }
}
