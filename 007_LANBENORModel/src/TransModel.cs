/*
 * Holds one trade row for a bound trade list, plus list helpers that prepare such rows for
 * display. Convert builds a row from a TransDesc and turns its integer HHmmssfff trade time into
 * DateTime. Update copies the same wire fields into an existing row. Rows whose DirectionImageKey
 * is "InvaidData" are handled by UpdateTimeIndex or UpdateAllTimeIndex, which number each run of
 * them in TimeIndex, counting on from the row above the run, and copy that row's DateTime into
 * them. UpdateDisplayTime and SetSelect read the TimeIndex values those helpers write, so they see
 * the numbering only after it has run. Each helper walks its own copy of the list, so the caller's
 * order and membership never change, but the row objects are shared and are updated in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    /// <summary>
    /// One tick-by-tick trade row bound to the trade view. Only some setters raise change
    /// notification, so TradeChannel, TradeBuyNo, TradeSellNo, DateTime, TradeMoney and
    /// the border and big-trade fields do not refresh bound controls when they change.
    /// </summary>
    public class TransModel : ViewModelBase
    {
        public TransModel()
        {
        }
        
        private int tradeRef;

        public int TradeRef
        {
            get { return tradeRef; }
            set
            {
                tradeRef = value;
                OnPropertyChanged(() => TradeRef);
            }
        }
        
        private int tradeChannel;

        public int TradeChannel
        {
            get { return tradeChannel; }
            set
            {
                tradeChannel = value;
            }
        }
        
        private int tradeTime;

        /// <summary>
        /// Trade time as an integer in HHmmssfff form, for example 93000500 for 09:30:00.500.
        /// Convert parses it into DateTime.
        /// </summary>
        public int TradeTime
        {
            get { return tradeTime; }
            set
            {
                tradeTime = value;
                OnPropertyChanged(() => TradeTime);
            }
        }
        
        private float tradePrice;

        public float TradePrice
        {
            get { return tradePrice; }
            set
            {
                tradePrice = value;
                OnPropertyChanged(() => TradePrice);
            }
        }
        
        private long tradeQty;

        public long TradeQty
        {
            get { return tradeQty; }
            set
            {
                tradeQty = value;
                OnPropertyChanged(() => TradeQty);
            }
        }
        
        private int tradeSide;

        public int TradeSide
        {
            get { return tradeSide; }
            set
            {
                tradeSide = value;
                OnPropertyChanged(() => TradeSide);
            }
        }
        
        private int tradeBuyNo;

        public int TradeBuyNo
        {
            get { return tradeBuyNo; }
            set
            {
                tradeBuyNo = value;
            }
        }
        
        private int tradeSellNo;

        public int TradeSellNo
        {
            get { return tradeSellNo; }
            set
            {
                tradeSellNo = value;
            }
        }
        
        private int timeIndex;

        /// <summary>
        /// Position of a row inside a run of "InvaidData" rows, written by UpdateTimeIndex and
        /// UpdateAllTimeIndex. UpdateDisplayTime shows this number in place of a time when it is
        /// not 1, and SetSelect finds the ends of its range by it.
        /// </summary>
        public int TimeIndex
        {
            get { return timeIndex; }
            set
            {
                timeIndex = value;
                OnPropertyChanged(() => TimeIndex);
            }
        }
        
        private DateTime dateTime;

        /// <summary>
        /// Filled by Convert from TradeTime, or copied from the row above a run by the TimeIndex
        /// helpers. Its setter raises no notification.
        /// </summary>
        public DateTime DateTime
        {
            get { return dateTime; }
            set
            {
                dateTime = value;
            }
        }
        
        private string displayTime;

        public string DisplayTime
        {
            get { return displayTime; }
            set
            {
                displayTime = value;
                OnPropertyChanged(() => DisplayTime);
            }
        }
        
        private float preClosePrice;

        public float PreClosePrice
        {
            get { return preClosePrice; }
            set
            {
                preClosePrice = value;
                OnPropertyChanged(() => PreClosePrice);
            }
        }
        
        private float tradeMoney;

        public float TradeMoney
        {
            get { return tradeMoney; }
            set
            {
                tradeMoney = value;
            }
        }
        
        private int digit;

        public int Digit
        {
            get { return digit; }
            set
            {
                digit = value;
                OnPropertyChanged(() => Digit);
            }
        }
        
        private string directionImageKey;

        /// <summary>
        /// The exact value "InvaidData" marks a row for renumbering by the TimeIndex helpers and
        /// keeps SetSelect from touching its IsSelect. The == comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public string DirectionImageKey
        {
            get { return directionImageKey; }
            set
            {
                directionImageKey = value;
                OnPropertyChanged(() => DirectionImageKey);
            }
        }

        private bool isSelect;

        public bool IsSelect
        {
            get { return isSelect; }
            set
            {
                isSelect = value;
                OnPropertyChanged(() => IsSelect);
            }
        }

        
        private int sellBorderType;

        public int SellBorderType
        {
          get { return sellBorderType; }
          set { sellBorderType = value; }
        }

        private int buyBorderType;

        public int BuyBorderType
        {
          get { return buyBorderType; }
          set { buyBorderType = value; }
        }
        
        
        private int buyBigTradeType;

        public int BuyBigTradeType
        {
          get { return buyBigTradeType; }
          set { buyBigTradeType = value; }
        }


        private long buyBigTradeAmount;

        public long BuyBigTradeAmount
        {
          get { return buyBigTradeAmount; }
          set { buyBigTradeAmount = value; }
        }

        private double buyBigTradeMoney;

        public double BuyBigTradeMoney
        {
          get { return buyBigTradeMoney; }
          set { buyBigTradeMoney = value; }
        }

        private int buyBigTradeShowType;

        public int BuyBigTradeShowType
        {
          get { return buyBigTradeShowType; }
          set { buyBigTradeShowType = value; }
        }

        private string bigTradeBuyGroup;

        public string BigTradeBuyGroup
        {
          get { return bigTradeBuyGroup; }
          set { bigTradeBuyGroup = value; }
        }
        
        private string bigTradeSellGroup;

        public string BigTradeSellGroup
        {
          get { return bigTradeSellGroup; }
          set { bigTradeSellGroup = value; }
        }


        private int sellBigTradeType;

        public int SellBigTradeType
        {
          get { return sellBigTradeType; }
          set { sellBigTradeType = value; }
        }

        private long sellBigTradeAmount;

        public long SellBigTradeAmount
        {
          get { return sellBigTradeAmount; }
          set { sellBigTradeAmount = value; }
        }


        private double sellBigTradeMoney;

        public double SellBigTradeMoney
        {
          get { return sellBigTradeMoney; }
          set { sellBigTradeMoney = value; }
        }

        private int sellBigTradeShowType;

        public int SellBigTradeShowType
        {
          get { return sellBigTradeShowType; }
          set { sellBigTradeShowType = value; }
        }
        
        /// <summary>
        ///  清空数据
        /// </summary>
        public void Empty()
        {
            // Resetting through the properties rather than the fields makes the notifying ones
            // raise change notification, so bound controls show the cleared values.
            this.TradeRef = 0;
            this.TradeChannel = 0;
            this.TradeTime = 0;
            this.TradePrice = 0;
            this.TradeQty = 0;
            this.TradeSide = 0;
            this.TradeBuyNo = 0;
            this.TradeSellNo = 0;
            this.TimeIndex = 0;
            this.DisplayTime = string.Empty;
            this.PreClosePrice = 0;
            this.TradeMoney = 0;
            this.Digit = 0;
            this.DirectionImageKey = string.Empty;
            this.IsSelect = false;
            this.BuyBorderType = 0;
            this.BuyBigTradeType = 0;
            this.BuyBigTradeAmount = 0;
            this.BuyBigTradeMoney = 0;
            this.BuyBigTradeShowType = 0;
            this.BigTradeBuyGroup = string.Empty;
            this.BigTradeSellGroup = string.Empty;
            this.SellBigTradeType = 0;
            this.SellBigTradeAmount = 0;
            this.SellBigTradeMoney = 0;
            this.SellBigTradeShowType = 0;
        }

        /// <summary>
        /// Builds a fresh row from a TransDesc. TimeIndex starts at 0, while DisplayTime and
        /// DirectionImageKey start as null, left for callers and the list helpers to set.
        /// </summary>
        public static TransModel Convert(TransDesc transDesc)
        {
            var transModel = new TransModel();
            // The HHmmssfff format needs exactly nine digits, and an int drops a leading zero. An
            // eight-digit value such as 93000500 is padded to "093000500", which is 09:30:00.500.
            // A nine-digit value such as 142530120 passes as is, giving 14:25:30.120.
            var str = transDesc.iTradeTime.ToString();
            if (str.Length == 8)
            {
                str = str.PadLeft(9, '0');
            }

            // Any other length, or an out-of-range part such as 61 seconds, fails the parse, and
            // DateTime stays default(DateTime). The format has no date and DateTimeStyles.None is
            // used, so a parsed value takes the current date.
            if (DateTime.TryParseExact(str, "HHmmssfff", System.Globalization.CultureInfo.CurrentCulture,
                System.Globalization.DateTimeStyles.None, out var dateTime))
            {
                transModel.DateTime = dateTime;
            }

            transModel.TradeRef = transDesc.iTradeRef;
            transModel.TradeChannel = transDesc.iTradeChannel;
            transModel.TradeTime = transDesc.iTradeTime;
            transModel.TradePrice = transDesc.fTradePrice;
            transModel.TradeQty = transDesc.lTradeQty;
            transModel.TradeSide = transDesc.iTradeSide;
            transModel.TradeBuyNo = transDesc.iTradeBuyNo;
            transModel.TradeSellNo = transDesc.iTradeSellNo;
            transModel.TradeMoney = transDesc.fTradeMoney;
            return transModel;
        }

        /// <summary>
        /// Overwrites the nine wire fields of an existing row in place and raises notification for
        /// those whose setters have it. DateTime, TimeIndex, DisplayTime, DirectionImageKey and
        /// IsSelect keep their current values.
        /// </summary>
        public void Update(TransDesc transDesc)
        {
            TradeRef = transDesc.iTradeRef;
            TradeChannel = transDesc.iTradeChannel;
            TradeTime = transDesc.iTradeTime;
            TradePrice = transDesc.fTradePrice;
            TradeQty = transDesc.lTradeQty;
            TradeSide = transDesc.iTradeSide;
            TradeBuyNo = transDesc.iTradeBuyNo;
            TradeSellNo = transDesc.iTradeSellNo;
            TradeMoney = transDesc.fTradeMoney;
        }

    }



    public static class TransModelExtension
    {
        public const string TimeFormat = "HH:mm:ss";

        /// <summary>
        /// Fills DisplayTime by position. Index 0 always shows its clock time. A later row shows
        /// its clock time only when TimeIndex is 1, and otherwise shows the TimeIndex number.
        /// Example: TimeIndex values 5, 1, 2, 3 show a time, a time, "2" and "3".
        /// </summary>
        public static void UpdateDisplayTime(this List<TransModel> tempSource)
        {
            var length = tempSource.Count;
            for (int i = 0; i < length; i++)
            {
                var transModel = tempSource[i];
                // A null entry is skipped but still counts as a position, so a null at index 0
                // leaves no row under the first-row rule.
                if (transModel != null)
                {
                    if (i == 0)
                    {
                        // In a custom format ":" is the culture's time separator, so the text
                        // follows the current culture.
                        transModel.DisplayTime = transModel.DateTime.ToString("HH:mm:ss");
                    }
                    else
                    {
                        if (transModel.TimeIndex == 1)
                        {
                            transModel.DisplayTime = transModel.DateTime.ToString("HH:mm:ss");
                        }
                        else
                        {
                            transModel.DisplayTime = transModel.TimeIndex.ToString();
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 从集合中找到第一笔非[无效数据]相关的成交，依次往前找，查找到第一条非[无效数据]成交的相关序号，TimeIndex依此加1赋值给后面成交
        /// </summary>
        /// <param name="TransBackUpSource"></param>
        public static void UpdateTimeIndex(this List<TransModel> TransBackUpSource)
        {
            // A null or empty list returns without any change.
            if (TransBackUpSource == null || TransBackUpSource.Count == 0)
            {
                return;
            }
            var tempSource = new List<TransModel>(TransBackUpSource);

            if (tempSource != null)
            {
                //找到第一个[无效成交]
                var tempInvaidModelColl = tempSource.Where(item => item.DirectionImageKey == "InvaidData")?.ToList();
                var firstInvaidModel = tempInvaidModelColl?.FirstOrDefault();
                // With no marked row there is nothing to number.
                if (firstInvaidModel != default)
                {
                    //第一个[无效有效]在集合中的索引
                    var transInvaidIndex = tempSource.IndexOf(firstInvaidModel);
                    if (transInvaidIndex >= 0)
                    {
                        //查找前一个有效时间
                        var TimeIndex = 1;
                        var dt = DateTime.MinValue;

                        // The counter is seeded from the row just above the first marked row. If
                        // that row has TimeIndex 0 and 09:30:01, the marked rows below get 1, 2,
                        // and so on, all at 09:30:01. A marked row at index 0 has no row above it,
                        // so the counter starts at 1 with DateTime.MinValue, and that row gets 2.
                        if (transInvaidIndex > 0)
                        {
                            var upTransModel = tempSource[transInvaidIndex - 1];
                            if (upTransModel != default)
                            {
                                TimeIndex = upTransModel.TimeIndex;
                                dt = upTransModel.DateTime;
                            }
                        }

                        // From the first marked row on, each unnumbered marked row counts on from
                        // the row above it and takes its time; an ordinary or already numbered row
                        // restarts the counter and the time from its own.
                        tempSource.Skip(transInvaidIndex).ToList().ForEach(item =>
                        {
                            // A marked row that is already numbered is treated like an ordinary
                            // row, so its number stays and later rows count on from it. With the
                            // row above at 2, an existing 3 stays 3 and the next unnumbered marked
                            // row gets 4.
                            if (item.TimeIndex == 0 && item.DirectionImageKey == "InvaidData")
                            {
                                TimeIndex = TimeIndex + 1;

                                item.TimeIndex = TimeIndex;
                                item.DateTime = dt;
                            }
                            else
                            {
                                TimeIndex = item.TimeIndex;
                                dt = item.DateTime;
                            }
                        });
                    }
                }
            }
        }


        /// <summary>
        /// 更新全部的TimeIndex为紧邻上方的非[无效数据]相关的成交Index依此加一赋值给后面成交
        /// </summary>
        /// <param name="TransBackUpSource"></param>
        public static void UpdateAllTimeIndex(this List<TransModel> TransBackUpSource)
        {
            if (TransBackUpSource == null || TransBackUpSource.Count == 0)
            {
                return;
            }
            var tempSource = new List<TransModel>(TransBackUpSource);

            //找到第一个成交
            var tempInvaidModel = tempSource.FirstOrDefault();
            if (tempInvaidModel != default)
            {
                //第一个成交在集合中的索引
                var transInvaidIndex = tempSource.IndexOf(tempInvaidModel);
                if (transInvaidIndex >= 0)
                {
                    //查询前一个有效时间
                    int TimeIndex = 1;
                    DateTime dt = DateTime.MinValue;

                    // If the first row has TimeIndex 3, the count starts at 2. A marked first row
                    // then gets 3 again, and the marked rows right after it get 4, 5 and so on; an
                    // ordinary row restarts the count and the time from its own.
                    if (tempInvaidModel.TimeIndex != 0)
                    {
                        TimeIndex = tempInvaidModel.TimeIndex - 1;
                        dt = tempInvaidModel.DateTime;
                    }

                    // Every row must be non-null, because the key is read from each one.
                    tempSource?.ForEach(item =>
                    {
                        //过滤[无效成交]
                        if (item.DirectionImageKey == "InvaidData")
                        { 
                          TimeIndex = TimeIndex + 1;

                          item.TimeIndex = TimeIndex;
                          item.DateTime = dt;
                        }
                        else
                        {
                          // Example: an ordinary row with TimeIndex 0, followed by two marked
                          // rows, gives those rows 1 and 2, and both take the ordinary row's time.
                          TimeIndex = item.TimeIndex;
                          dt = item.DateTime;
                        }
                    });
                }
            }
        }

        /// <summary>
        /// TimeIndex
        /// </summary>
        /// <param name="list"></param>
        /// <param name="BeginTradeIndex"></param>
        /// <param name="EndTradeIndex"></param>
        public static void SetSelect(this List<TransModel> list, int BeginTradeIndex, int EndTradeIndex)
        {
            var tempsource = new List<TransModel>(list);

            var tmpBeginTransModelColl = tempsource?.Where(item => item.TimeIndex == BeginTradeIndex);
            var tmpEndTransModelColl = tempsource?.Where(item => item.TimeIndex == EndTradeIndex);

            // If no row has one of the two TimeIndex values, no row changes at all.
            if (tmpBeginTransModelColl != null && tmpBeginTransModelColl.Count() > 0 && tmpEndTransModelColl != null &&
                tmpEndTransModelColl.Count() > 0)
            {
                var BeginTransModel = tmpBeginTransModelColl.First();
                var EndTransModel = tmpEndTransModelColl.First();

                var indexbegin = tempsource.IndexOf(BeginTransModel);
                var indexend = tempsource.IndexOf(EndTransModel);

                tempsource?.ForEach(item =>
                {
                    if (item.DirectionImageKey != "InvaidData")
                    {
                        // The range is [indexend, indexbegin], so the end row has to come first.
                        // With TimeIndex values 0, 1, 2, 3, Begin 3 and End 1 select positions 1
                        // to 3. Begin 1 and End 3 select nothing and clear every unmarked row.
                        if (tempsource.IndexOf(item) >= indexend && tempsource.IndexOf(item) <= indexbegin)
                        {
                            item.IsSelect = true;
                        }
                        else
                        {
                            item.IsSelect = false;
                        }
                    }
                });
            }
        }
    }
}
