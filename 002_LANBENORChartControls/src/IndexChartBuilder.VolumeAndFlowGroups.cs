/*
 * Turns intraday buy/sell volume records and capital-flow records from a data dictionary into
 * ChartLineGroup objects whose series line up with the bars being drawn. BuildVolumeTrendGroup
 * puts each minute record on a calendar day and can prepend earlier days, either real history or
 * empty placeholders. It then pads or trims every series to the bar count. BuildIndexChartGroup
 * reads DATATYPE and CYCLE from the parameters and routes trend-period requests to the
 * Fill*ChartLines helpers and other periods to AddCapitalEmaLines or AddCapitalDdzLines. Both
 * K-line paths gather four flow series, align them to the K-line dates and smooth them with an EMA
 * in AddEmaLines. Missing dictionary keys make both builders return an empty group.
 */
using LANBENOR.ChartControls;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 多日资金流信号-个股
/// </summary>
internal sealed partial class IndexChartBuilder
{
    #region Private Methods

    /// <summary>
    /// 计算当天数据特殊处理
    /// </summary>
    /// <param name="dt"></param>
    /// <param name="iMinute"></param>
    /// <returns></returns>
    public static DateTime DateAtMinuteOfDay(DateTime dt, int iMinute)
    {
        // Splits a minute-of-day count into hour and minute on dt's date, with seconds at zero:
        // 570 gives 09:30 and 780 gives 13:00. A count of 1440 or more makes the DateTime
        // constructor throw, because the hour would reach 24.
        int iH = iMinute / 60;
        int iM = iMinute % 60; return new DateTime(dt.Year, dt.Month, dt.Day, iH, iM, 0);
    }
    #endregion

    /// <summary>
    /// 算法实现方法
    /// </summary>
    /// <param name="indexInfo">指标信息：周期、是否全天停牌等</param>
    /// <param name="indexParams">技术指标关联参数</param>
    /// <param name="datas">数据字典</param>
    /// <returns>绘图线数据信息</returns>
    public static ChartLineGroup BuildVolumeTrendGroup(IndexInfo indexInfo, List<IndexParam> indexParams, Dictionary<IndexDataType, object> datas)
    {
        ChartLineGroup chartLineGroup = new ChartLineGroup();

        // Both the bar list and the intraday trend records are required. Without either, the group
        // is returned with no lines.
        if (!datas.ContainsKey(IndexDataType.StockData) || !datas.ContainsKey(IndexDataType.TrendDesc))
        {
            return chartLineGroup;
        }

        // An as-cast yields null on a type mismatch, and the check below turns that null into an
        // early empty return.
        List<StockItem> stockDatas = datas[IndexDataType.StockData] as List<StockItem>;
        List<TrendDesc> trendDatas = datas[IndexDataType.TrendDesc] as List<TrendDesc>;

        if (stockDatas == null || stockDatas.Count <= 0 || trendDatas == null || trendDatas.Count <= 0)
        {
            return chartLineGroup;
        }

        List<StockItem> dates = stockDatas;

        List<StockItem> buyvolList = new List<StockItem>();
        List<StockItem> sellvolList = new List<StockItem>();
        List<StockItem> difList = new List<StockItem>();
        List<StockItem> ratioList = new List<StockItem>();

        // Every minute record is stamped onto the date of the newest bar. DateTime.Now is used
        // only when that last element is null.
        DateTime firstItemDate = DateTime.Now;
        if (stockDatas.Last() != null)
        {
            firstItemDate = stockDatas.Last().Date;
        }
        // Volumes are scaled down by 100, dif is buy minus sell, and ratio is buy/sell, forced to
        // 0 when sell is 0 so there is no division by zero. ValueChange is the step from the
        // previous point: buy volumes 1200 then 1500 give values 12 then 15 and a change of 3.
        for (int i = 0; i < trendDatas.Count; i++)
        {
            DateTime dtIN = DateAtMinuteOfDay(firstItemDate, trendDatas[i].iMinute);
            double _buyvalue = trendDatas[i].lBuyvol / 100d;
            double _sellvalue = trendDatas[i].lSellvol / 100d;
            double _difvalue = _buyvalue - _sellvalue;
            double _ratiovalue = _sellvalue == 0 ? 0 : _buyvalue / _sellvalue;
            if (i == 0)
            {
                buyvolList.Add(new StockItem() { Date = dtIN, Value = _buyvalue, ValueChange = 0 });
                sellvolList.Add(new StockItem() { Date = dtIN, Value = _sellvalue, ValueChange = 0 });
                difList.Add(new StockItem() { Date = dtIN, Value = _difvalue, ValueChange = 0 });
                ratioList.Add(new StockItem() { Date = dtIN, Value = _ratiovalue, ValueChange = 0 });
            }
            else
            {
                buyvolList.Add(new StockItem() { Date = dtIN, Value = _buyvalue, ValueChange = _buyvalue - buyvolList[i - 1].Value });
                sellvolList.Add(new StockItem() { Date = dtIN, Value = _sellvalue, ValueChange = _sellvalue - sellvolList[i - 1].Value });
                difList.Add(new StockItem() { Date = dtIN, Value = _difvalue, ValueChange = _difvalue - difList[i - 1].Value });
                ratioList.Add(new StockItem() { Date = dtIN, Value = _ratiovalue, ValueChange = _ratiovalue - ratioList[i - 1].Value });
            }
        }

        int previousDayNumber = 0;
        // The parameter name is matched case-insensitively and its value is cast to int. A missing
        // parameter leaves 0, so no earlier days are added.
        IndexParam paramDay = indexParams.FirstOrDefault(item => item.Name.ToUpper().Equals("PREVIOUSDAYNUMBER"));
        if (paramDay != null)
        {
            previousDayNumber = (int)paramDay.Value;
        }

        if (previousDayNumber != 0)
        {
            #region 预估值

            L25DTrendRsp dayTrendRsp = null;
            // When per-day history is present, real earlier days are built from it. Otherwise,
            // blank placeholder days are cut out of the bar list instead.
            if (datas.ContainsKey(IndexDataType.FS_Day_Data) && ((dayTrendRsp = datas[IndexDataType.FS_Day_Data] as L25DTrendRsp) != null && dayTrendRsp.vTrend?.Count > 0))
            {
                string formatStr = "yyyyMMdd";
                // Reversal happens on a copy, so dayTrendRsp.vTrend keeps its own order.
                List<OneDayTrend> list = dayTrendRsp.vTrend.ToList();
                list.Reverse();

                for (int i = 0; i < list.Count; i++)
                {
                    OneDayTrend item = list[i];
                    // The day of the newest bar already comes from TrendDesc, so it is skipped.
                    // Because continue runs before the decrement, the skip does not use up the day
                    // count.
                    if (item.iDate.ToString() == (firstItemDate.ToString(formatStr)))
                    {
                        continue;
                    }
                    List<StockItem> bl_temp = new List<StockItem>();
                    List<StockItem> sl_temp = new List<StockItem>();
                    List<StockItem> dl_temp = new List<StockItem>();
                    List<StockItem> rl_temp = new List<StockItem>();

                    DateTime dt = System.DateTime.Now;
                    // A day whose iDate does not parse as yyyyMMdd adds no points but still counts
                    // against previousDayNumber below.
                    if (DateTime.TryParseExact(item.iDate.ToString(), formatStr, null, System.Globalization.DateTimeStyles.None, out dt))
                    {
                        for (int j = 0; j < item.vTrendDesc.Count; j++)
                        {
                            //当日数据
                            DateTime dt2 = DateAtMinuteOfDay(dt, item.vTrendDesc[j].iMinute);
                            double _buyvalue = item.vTrendDesc[j].lBuyvol / 100d;
                            double _sellvalue = item.vTrendDesc[j].lSellvol / 100d;
                            double _difvalue = _buyvalue - _sellvalue;
                            double _ratiovalue = _sellvalue == 0 ? 0 : _buyvalue / _sellvalue;
                            if (j == 0)
                            {
                                bl_temp.Add(new StockItem() { Date = dt2, Value = _buyvalue, ValueChange = 0 });
                                sl_temp.Add(new StockItem() { Date = dt2, Value = _sellvalue, ValueChange = 0 });
                                dl_temp.Add(new StockItem() { Date = dt2, Value = _difvalue, ValueChange = 0 });
                                rl_temp.Add(new StockItem() { Date = dt2, Value = _ratiovalue, ValueChange = 0 });
                            }
                            else
                            {
                                bl_temp.Add(new StockItem() { Date = dt2, Value = _buyvalue, ValueChange = _buyvalue - bl_temp[j - 1].Value });
                                sl_temp.Add(new StockItem() { Date = dt2, Value = _sellvalue, ValueChange = _sellvalue - sl_temp[j - 1].Value });
                                dl_temp.Add(new StockItem() { Date = dt2, Value = _difvalue, ValueChange = _difvalue - dl_temp[j - 1].Value });
                                rl_temp.Add(new StockItem() { Date = dt2, Value = _ratiovalue, ValueChange = _ratiovalue - rl_temp[j - 1].Value });
                            }
                        }
                        // Each finished day goes in front of everything built so far, so the last
                        // day visited ends up first. Each day's ValueChange restarts at 0 and is
                        // not chained to the neighbouring day.
                        buyvolList.InsertRange(0, bl_temp);
                        sellvolList.InsertRange(0, sl_temp);
                        difList.InsertRange(0, dl_temp);
                        ratioList.InsertRange(0, rl_temp);
                    }

                    // The count drops once per visited day. A negative start never reaches zero,
                    // so every day in the list is then taken.
                    previousDayNumber--;
                    if (previousDayNumber == 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                for (var j = 1; j <= previousDayNumber; j++)
                {
                    List<StockItem> temp = new List<StockItem>();
                    // Blocks of 241 bars are assumed. For previousDayNumber 2, j=1 reads index 481
                    // and j=2 reads index 240. Each block is inserted at the front, so the day of
                    // index 240 ends up first. dates must hold at least previousDayNumber*241
                    // items, or the indexer throws.
                    var datetemp = (previousDayNumber - j + 1) * 241 - 1;
                    DateTime dt = dates[datetemp].Date;
                    // Every bar on that calendar day becomes a zero-valued IsEmptyItem point that
                    // keeps the bar's own time.
                    temp = (from s in dates where s.Date.Date == dt.Date select new StockItem() { Date = s.Date, Value = 0, IsEmptyItem = true }).ToList();

                    // The same temp list, and so the same placeholder objects, goes into all four
                    // series. A later change to one placeholder's Value therefore shows in every
                    // series.
                    sellvolList.InsertRange(0, temp);
                    buyvolList.InsertRange(0, temp);
                    difList.InsertRange(0, temp);
                    ratioList.InsertRange(0, temp);
                }
            }
            #endregion
        }

        // Extends the series to the bar count by carrying the last value forward. Dates come from
        // the bar at the same index, and ValueChange is left at its default.
        if (buyvolList.Count > 0)
        {
            for (var i = buyvolList.Count; i < stockDatas.Count; i++)
            {
                buyvolList.Add(new StockItem() { Date = stockDatas[i].Date, Value = buyvolList[buyvolList.Count - 1].Value });
                sellvolList.Add(new StockItem() { Date = stockDatas[i].Date, Value = sellvolList[sellvolList.Count - 1].Value });
                difList.Add(new StockItem() { Date = stockDatas[i].Date, Value = difList[difList.Count - 1].Value });
                ratioList.Add(new StockItem() { Date = stockDatas[i].Date, Value = ratioList[ratioList.Count - 1].Value });
            }
        }
        else
        {
            // In this branch the padding points carry only the bar date and are flagged
            // IsEmptyItem.
            for (var i = buyvolList.Count; i < stockDatas.Count; i++)
            {
                sellvolList.Add(new StockItem() { Date = stockDatas[i].Date, IsEmptyItem = true });
                buyvolList.Add(new StockItem() { Date = stockDatas[i].Date, IsEmptyItem = true });
                difList.Add(new StockItem() { Date = stockDatas[i].Date, IsEmptyItem = true });
                ratioList.Add(new StockItem() { Date = stockDatas[i].Date, IsEmptyItem = true });
            }
        }

        // Take keeps the leading items. When prepended days push a series past the bar count, the
        // surplus is dropped from the end.
        if (buyvolList.Count > stockDatas.Count)
        {
            buyvolList = buyvolList.Take(stockDatas.Count).ToList();
            sellvolList = sellvolList.Take(stockDatas.Count).ToList();
            difList = difList.Take(stockDatas.Count).ToList();
            ratioList = ratioList.Take(stockDatas.Count).ToList();
        }

        bool oneDay = false;  //是否只有一天
        // A MaUnit value of 1 marks single-day minute mode, which keeps the first points below
        // from being zeroed.
        IndexParam maUnit = indexParams.FirstOrDefault(item => item.Name.ToUpper().Equals(("MaUnit").ToUpper()));
        if (maUnit != null && (int)maUnit.Value == 1)  //当日分钟数据算法，没有历史数据，只有一天，指标线不能被当做空值
        {
            oneDay = true;
        }

        //当只有一天时，指标线不能被当做空值，第一个数据为0
        if (!oneDay && stockDatas.Count == 1)
        {
            // Index 0 always exists here, because the trend loop added at least one point. The
            // first point of each series is forced to 0.
            buyvolList[0].Value = 0;
            sellvolList[0].Value = 0;
            difList[0].Value = 0;
            ratioList[0].Value = 0;
        }

        // Only DIFFER is drawn as S_BAR_LINE; the other three lines use the default draw type.
        // Lines keep the order in which they are added.
        chartLineGroup.Lines.Add(new ChartLine() { LineName = "DIFFER", StockItems = difList, Color = "DarkOrange", LineDrawType = DrawType.S_BAR_LINE });
        chartLineGroup.Lines.Add(new ChartLine() { LineName = "BUY_VOL", StockItems = buyvolList, Color = "Red" });
        chartLineGroup.Lines.Add(new ChartLine() { LineName = "SELL_VOL", StockItems = sellvolList, Color = "Lime" });
        chartLineGroup.Lines.Add(new ChartLine() { LineName = "VOL_RATIO", StockItems = ratioList, Color = "DarkCyan" });

        return chartLineGroup;
    }

    /// <summary>
    /// 资金流向
    /// </summary>
    /// <param name="indexInfo">指标信息</param>
    /// <param name="indexParams">技术指标关联参数</param>
    /// <param name="datas">数据字典</param>
    /// <returns>绘图线数据信息</returns>
    public static ChartLineGroup BuildIndexChartGroup(IndexInfo indexInfo, List<IndexParam> indexParams, Dictionary<IndexDataType, object> datas)
    {
        ChartLineGroup chartLineGroup = new ChartLineGroup();

        int dataType = 0;
        // A missing DATATYPE or a value of 0 returns an empty group. Values 1 and 2 select a
        // builder. Any other value passes the checks below but adds no lines.
        IndexParam paramType = indexParams.FirstOrDefault(item => item.Name.ToUpper().Equals("DATATYPE"));
        if (paramType != null)
        {
            dataType = (int)paramType.Value;
        }

        if (dataType == 0)
        {
            return chartLineGroup;
        }
        if (indexInfo == null)
        {
            return chartLineGroup;
        }

        // Trend periods need StockData and every other period needs KLineData. Both need
        // CapitalDesc.
        if (indexInfo.IndexPeriod == E_K_LINE_TYPE.E_KLINE_TREND)
        {
            if (!datas.ContainsKey(IndexDataType.StockData) || !datas.ContainsKey(IndexDataType.CapitalDesc))
            {
                return chartLineGroup;
            }

            // Both helpers fill chartLineGroup in place: 2 selects FillAllDescChartLines and 1
            // selects FillDescChartLines.
            if (dataType == 2)
            {
                FillAllDescChartLines(indexParams, datas, chartLineGroup);
            }
            else if (dataType == 1)
            {
                FillDescChartLines(indexParams, datas, chartLineGroup);
            }
        }
        else
        {
            if (!datas.ContainsKey(IndexDataType.KLineData) || !datas.ContainsKey(IndexDataType.CapitalDesc))
            {
                return chartLineGroup;
            }

            // When indexParams is null or ArrayHelpers.hl rejects it, a fresh list is filled from
            // indexInfo.Params. The CYCLE lookup then falls back to the indicator's own
            // parameters.
            if (indexParams == null || !ArrayHelpers.hl(indexParams))
            {
                indexParams = new List<IndexParam>();
                indexInfo?.Params?.ForEach(item => indexParams.Add(item));
            }

            double cycle = 5;
            if (indexParams != null && ArrayHelpers.hl(indexParams))
            {
                foreach (IndexParam param in indexParams)
                {
                    if (param.Name.ToUpper().Equals("CYCLE"))
                    {
                        // The first CYCLE match wins, and a Value of 0 falls back to DefaultValue.
                        // With no match, cycle stays at 5, and the label becomes "(5)".
                        cycle = param.Value == 0 ? param.DefaultValue : param.Value;
                        break;
                    }
                }
            }

            chartLineGroup.Cycle = string.Format("({0})", cycle);

            if (dataType == 2)
            {
                AddCapitalEmaLines(indexInfo.IndexPeriod, datas, chartLineGroup, cycle);
            }
            else if (dataType == 1)
            {
                AddCapitalDdzLines(indexInfo.IndexPeriod, datas, chartLineGroup, cycle);
            }
        }

        return chartLineGroup;
    }

    /// <summary>
    /// 处理全部与当日
    /// </summary>
    /// <param name="kLineType">周期</param>
    /// <param name="datas">数据字典</param>
    /// <param name="chartLineGroup">绘图线数据</param>
    /// <param name="cycle">平均周期</param>
    private static void AddCapitalEmaLines(E_K_LINE_TYPE kLineType, Dictionary<IndexDataType, object> datas, ChartLineGroup chartLineGroup, double cycle)
    {
        // CapitalDesc must be a List<CapitalAllDDZDesc> on this path. Any other type casts to null
        // and no lines are added, leaving only Cycle set on the group.
        List<StockItem> stockDatas = datas[IndexDataType.KLineData] as List<StockItem>;
        List<CapitalAllDDZDesc> oneDayTrend = datas[IndexDataType.CapitalDesc] as List<CapitalAllDDZDesc>;

        if (stockDatas != null && stockDatas.Count > 0 && oneDayTrend != null)
        {
            List<StockItem> DDZXL = new List<StockItem>();
            List<StockItem> DDDL = new List<StockItem>();
            List<StockItem> DDDD = new List<StockItem>();
            List<StockItem> DDXD = new List<StockItem>();

            // The newest bar's date is handed to AddNetFlowItems as its anchor. DateTime.Now is
            // used only if that last element is null.
            DateTime firstItemDate = DateTime.Now;
            if (stockDatas.Last() != null)
            {
                firstItemDate = stockDatas.Last().Date;
            }

            AddNetFlowItems(oneDayTrend, firstItemDate, DDZXL, DDDL, DDDD, DDXD);
            AddEmaLines(chartLineGroup, cycle, stockDatas, DDZXL, DDDL, DDDD, DDXD);
        }
    }

    /// <summary>
    /// Aligns four flow series to the bar dates, replaces their values with an EMA over cycle,
    /// picks a name set through HasLongValue and adds four lines. Only DDZXL's dates drive the
    /// matching. The other three lists are read at the same index, so they must be at least as long
    /// and in the same order.
    /// </summary>
    private static void AddEmaLines(ChartLineGroup chartLineGroup, double cycle, List<StockItem> stockDatas, List<StockItem> DDZXL, List<StockItem> DDDL, List<StockItem> DDDD, List<StockItem> DDXD)
    {
        List<StockItem> DDZXL_TEMP = new List<StockItem>();
        List<StockItem> DDDL_TEMP = new List<StockItem>();
        List<StockItem> DDDD_TEMP = new List<StockItem>();
        List<StockItem> DDXD_TEMP = new List<StockItem>();

        // num persists across bars, which makes this a single forward merge over two lists taken
        // to be in ascending date order.
        int num = 0;  //数据索引

        for (int i = 0; i < stockDatas.Count; i++)
        {
            StockItem item = stockDatas[i];

            for (; num < DDZXL.Count; num++)
            {
                // The matched flow item itself is added, not a copy. The EMA write further down
                // therefore also changes it in the caller's list.
                if (item.Date == DDZXL[num].Date)
                {
                    DDZXL_TEMP.Add(DDZXL[num]);
                    DDDL_TEMP.Add(DDDL[num]);
                    DDDD_TEMP.Add(DDDD[num]);
                    DDXD_TEMP.Add(DDXD[num]);
                    num++;
                    break;
                }

                // A bar earlier than the current flow item gets a zero point, and num stays put so
                // that flow item can still match a later bar. Flow items dated before the bar are
                // skipped as the scan continues.
                if (item.Date < DDZXL[num].Date)
                {
                    DDZXL_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                    DDDL_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                    DDDD_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                    DDXD_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                    break;
                }
            }

            // Trace with bars D1, D2, D3 and one flow item on D2. D1 gets a zero point. D2
            // matches, num becomes 1 (equal to Count) and is bumped to 2. D3 skips the inner loop
            // and takes the num > Count branch, giving a zero point. The result has three points.
            if (num == DDZXL.Count)
            {
                num++;  //没有当天数据
            }
            else if (num > DDZXL.Count)
            {
                DDZXL_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                DDDL_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                DDDD_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
                DDXD_TEMP.Add(new StockItem() { Date = item.Date, Value = 0 });
            }
        }

        // The EMA runs on the aligned lists, so the zero placeholders feed into the average.
        var dDZXL_l = DefaultAlgorithm.CalcEMAClose(DDZXL_TEMP, cycle);
        var dDDL_l = DefaultAlgorithm.CalcEMAClose(DDDL_TEMP, cycle);
        var dDDD_l = DefaultAlgorithm.CalcEMAClose(DDDD_TEMP, cycle);
        var dDXD_l = DefaultAlgorithm.CalcEMAClose(DDXD_TEMP, cycle);

        // Results are written back in place, up to the length of each returned array.
        for (int i = 0; i < dDZXL_l.Length; i++)
        {
            DDZXL_TEMP[i].Value = dDZXL_l[i];
        }
        for (int i = 0; i < dDDL_l.Length; i++)
        {
            DDDL_TEMP[i].Value = dDDL_l[i];
        }
        for (int i = 0; i < dDDD_l.Length; i++)
        {
            DDDD_TEMP[i].Value = dDDD_l[i];
        }
        for (int i = 0; i < dDXD_l.Length; i++)
        {
            DDXD_TEMP[i].Value = dDXD_l[i];
        }

        // The lists are checked in order, and checking stops at the first true. The resulting
        // single flag applies to all four series.
        bool isZZZC = HasLongValue(DDZXL_TEMP);

        if (!isZZZC)
        {
            isZZZC = HasLongValue(DDDL_TEMP);
        }
        if (!isZZZC)
        {
            isZZZC = HasLongValue(DDDD_TEMP);
        }
        if (!isZZZC)
        {
            isZZZC = HasLongValue(DDXD_TEMP);
        }

        // Every series receives the same flag, so all four share one state.
        ApplyItemState(DDZXL_TEMP, isZZZC);
        ApplyItemState(DDDL_TEMP, isZZZC);
        ApplyItemState(DDDD_TEMP, isZZZC);
        ApplyItemState(DDXD_TEMP, isZZZC);

        // The flag chooses between the DD_ZZ* and DD_DD* line names, while colours stay fixed by
        // position.
        chartLineGroup.Lines.Add(new ChartLine() { LineName = isZZZC ? "DD_ZZZX" : "DD_DDZX", StockItems = DDZXL_TEMP, Color = "White" });
        chartLineGroup.Lines.Add(new ChartLine() { LineName = isZZZC ? "DD_ZZDL" : "DD_DDDL", StockItems = DDDL_TEMP, Color = "DarkCyan" });
        chartLineGroup.Lines.Add(new ChartLine() { LineName = isZZZC ? "DD_ZZDD" : "DD_DDDD", StockItems = DDDD_TEMP, Color = "Lime" });
        chartLineGroup.Lines.Add(new ChartLine() { LineName = isZZZC ? "DD_ZZXD" : "DD_DDXD", StockItems = DDXD_TEMP, Color = "DarkOrange" });
    }

    /// <summary>
    /// 处理小单与当日
    /// </summary>
    /// <param name="kLineType">周期</param>
    /// <param name="datas">数据字典</param>
    /// <param name="chartLineGroup">绘图线数据</param>
    /// <param name="cycle">平均周期</param>
    private static void AddCapitalDdzLines(E_K_LINE_TYPE kLineType, Dictionary<IndexDataType, object> datas, ChartLineGroup chartLineGroup, double cycle)
    {
        // CapitalDesc must be a List<CapitalDDZDesc> on this path. Any other type casts to null
        // and no lines are added.
        List<StockItem> stockDatas = datas[IndexDataType.KLineData] as List<StockItem>;
        List<CapitalDDZDesc> oneDayTrend = datas[IndexDataType.CapitalDesc] as List<CapitalDDZDesc>;

        if (stockDatas != null && stockDatas.Count > 0 && oneDayTrend != null)
        {
            List<StockItem> DDZXL = new List<StockItem>();
            List<StockItem> DDDL = new List<StockItem>();
            List<StockItem> DDDD = new List<StockItem>();
            List<StockItem> DDXD = new List<StockItem>();

            // Unlike AddCapitalEmaLines, no anchor date is passed when filling the lists.
            // Alignment and smoothing then follow the same AddEmaLines path.
            AppendDailyFlowItems(oneDayTrend, DDZXL, DDDL, DDDD, DDXD);

            AddEmaLines(chartLineGroup, cycle, stockDatas, DDZXL, DDDL, DDDD, DDXD);
        }
    }
}
