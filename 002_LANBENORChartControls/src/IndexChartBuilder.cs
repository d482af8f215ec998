internal sealed partial class IndexChartBuilder
{
    public IndexChartBuilder()
    {
    }

    /// <summary>
    /// Builds the chart lines for one index from the entries in the data dictionary. It checks the
    /// required inputs and builds up to three parallel series (main, second, third). For a nonzero
    /// history parameter it prepends earlier days, and it aligns the series to the minute data by
    /// padding and trimming. The last step picks which lines to add by comparing
    /// indexInfo.IndexName with fixed strings.
    /// </summary>
    public static LANBENOR.Model.ChartLineGroup BuildLineGroup(LANBENOR.Model.IndexInfo indexInfo, System.Collections.Generic.List<LANBENOR.Model.IndexParam> indexParams, System.Collections.Generic.Dictionary<LANBENOR.Model.IndexDataType, object> data)
    {
      System.Collections.Generic.List<LANBENOR.Model.StockItem> mainItems;
      System.Collections.Generic.List<LANBENOR.Model.StockItem> minuteItems;
      // Every early exit returns this group as created, so callers get an empty group rather than
      // null when inputs are missing.
      LANBENOR.Model.ChartLineGroup group = new LANBENOR.Model.ChartLineGroup();
      // Only the presence of the three keys is checked here; their values are cast with "as"
      // below.
      if (!data.ContainsKey(LANBENOR.Model.IndexDataType.MinuteData) || !data.ContainsKey(LANBENOR.Model.IndexDataType.CapitalDdzDesc) || !data.ContainsKey(LANBENOR.Model.IndexDataType.Quote))
        return group;
      minuteItems = data[LANBENOR.Model.IndexDataType.MinuteData] as System.Collections.Generic.List<LANBENOR.Model.StockItem>;
      System.Collections.Generic.List<LANBENOR.Model.CapitalAllDDZDesc> capitalDescs = data[LANBENOR.Model.IndexDataType.CapitalDdzDesc] as System.Collections.Generic.List<LANBENOR.Model.CapitalAllDDZDesc>;
      LANBENOR.Model.SecQuote quote = data[LANBENOR.Model.IndexDataType.Quote] as LANBENOR.Model.SecQuote;
      // A wrongly typed value becomes null through "as" and ends here too, as does an empty minute
      // list. An empty capitalDescs list is allowed and handled by the placeholder branch further
      // down.
      if (minuteItems == null || minuteItems.Count <= 0 || capitalDescs == null || quote == null)
        return group;
      // dateTime is derived from quote.iTime and used only as an argument to FillItems.
      System.DateTime dateTime = LANBENOR.Utility.DateTimeUtil.GetDateTime(quote.iTime);
      // color is used by the first line of every branch; secondColor is used by the second line of
      // the two-line and four-line branches.
      string color = StringTable.ze(-1454833085);
      string secondColor = StringTable.ze(-1454832897);
      // floatShares is taken from quote.fLtg and passed unchanged to FillItems and
      // BuildCapitalFlowSeries.
      float floatShares = quote.fLtg;
      new LANBENOR.Model.ExtraData().Add(StringTable.ze(-1454832982), (object) quote.sSecName);
      group.Cycle = string.Empty;
      mainItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>();
      System.Collections.Generic.List<LANBENOR.Model.StockItem> secondItems;
      System.Collections.Generic.List<LANBENOR.Model.StockItem> thirdItems;
      secondItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>();
      thirdItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>();
      // historyDays stays 0 when no parameter matches, and 0 skips the whole history block below.
      int historyDays = 0;
      LANBENOR.Model.IndexParam indexParam = System.Linq.Enumerable.FirstOrDefault<LANBENOR.Model.IndexParam>((System.Collections.Generic.IEnumerable<LANBENOR.Model.IndexParam>) indexParams, IndexChartBuilder.DelegateCache.la
            ?? (IndexChartBuilder.DelegateCache.la = new System.Func<LANBENOR.Model.IndexParam, bool>(IndexChartBuilder.DelegateCache.DelegateTargets.rs)));
      // Value is truncated to int, so a parameter of 2.9 gives 2 history days.
      if (indexParam != null)
        historyDays = (int) indexParam.Value;
      // With no capital records for the current day, the main, second and third series get only
      // empty placeholder items instead of values.
      if (capitalDescs.Count <= 0)
      {
        LANBENOR.Utility.LoggerHelper.Logger.Trace((object) string.Format(StringTable.ze(-1454824324), (object) quote.SecCode, (object) capitalDescs.Count));
        // LastOrDefault returns null only for an empty list, which the check at 18 already rules
        // out.
        LANBENOR.Model.StockItem lastItem = System.Linq.Enumerable.LastOrDefault<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) minuteItems);
        if (lastItem != null)
        {
            // The filter object's field is set to the last minute item's Date before its predicate
            // is handed to Where.
            var dateFilter = new IndexChartBuilder.DateFilter
            {
                va = lastItem.Date
            };
            // Each minute item kept by the predicate yields one empty, dated item in each of the
            // three series; null is passed for the fourth list.
            AppendDailyFlowItems(System.Linq.Enumerable.ToList<LANBENOR.Model.StockItem>(System.Linq.Enumerable.Where<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) minuteItems, new System.Func<LANBENOR.Model.StockItem, bool>(dateFilter.vb))), mainItems, secondItems, thirdItems, (System.Collections.Generic.List<LANBENOR.Model.StockItem>) null);
        }
      }
      else
        FillItems(indexInfo, capitalDescs, dateTime, floatShares, mainItems, secondItems, thirdItems, minuteItems);
      if (historyDays != 0)
      {
        // Only MinuteData, CapitalDdzDesc and Quote are checked with ContainsKey. This key must also be
        // present whenever historyDays is nonzero.
        System.Collections.Generic.List<System.Collections.Generic.List<LANBENOR.Model.CapitalAllDDZDesc>> historyDescs = data[LANBENOR.Model.IndexDataType.HistoryCapitalDdzDesc] as System.Collections.Generic.List<System.Collections.Generic.List<LANBENOR.Model.CapitalAllDDZDesc>>;
        // missingDays starts at historyDays and drops by one for each history day processed;
        // whatever remains is filled with blank days.
        int missingDays = historyDays;
        // Entry 0 of historyDescs is never read, so at least two entries are needed before any
        // history day is processed.
        if (historyDescs != null && historyDescs.Count > 1)
        {
          for (int day = 1; day < historyDescs.Count; ++day)
          {
            // A new filter object is created for each day, so the predicate built for that day
            // holds that day's own date.
            var dayFilter = new IndexChartBuilder.DayFilter();
            --missingDays;
            // Minute data is indexed in blocks of 241 items per day, and this is the last index of
            // the block for this day. With historyDays = 3, day 1 gives 3 * 241 - 1 = 722, day 2
            // gives 481 and day 3 gives 240.
            int lastIndex = (historyDays - day + 1) * 241 - 1;
            dayFilter.ve = minuteItems[lastIndex].Date;
            if (historyDescs[day] != null)
            {
                // The list is copied before Reverse so the order inside historyDescs[day] is left
                // unchanged.
                System.Collections.Generic.List<LANBENOR.Model.CapitalAllDDZDesc> descs = new System.Collections.Generic.List<LANBENOR.Model.CapitalAllDDZDesc>((System.Collections.Generic.IEnumerable<LANBENOR.Model.CapitalAllDDZDesc>) historyDescs[day]);
                descs.Reverse();
                BuildCapitalFlowSeries(indexInfo, descs, dayFilter.ve, floatShares, mainItems, secondItems, thirdItems, minuteItems);
            }
            else
                AppendDailyFlowItems(System.Linq.Enumerable.ToList<LANBENOR.Model.StockItem>(System.Linq.Enumerable.Where<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) minuteItems, new System.Func<LANBENOR.Model.StockItem, bool>(dayFilter.vf))), mainItems, secondItems, thirdItems, (System.Collections.Generic.List<LANBENOR.Model.StockItem>) null);
            // The loop stops after historyDays days even if more history entries exist, so
            // missingDays never goes below zero.
            if (day == historyDays)
              break;
          }
        }
        // Example: historyDays = 3 and historyDescs.Count = 3 process days 1 and 2, leaving
        // missingDays = 1. That puts 241 placeholder items in front of each series.
        if (missingDays > 0)
        {
          int emptyCount = 241 * missingDays;
          // The same StockItem objects are inserted into all three series, so the placeholders are
          // shared between the lists.
          System.Collections.Generic.List<LANBENOR.Model.StockItem> stockItemList = new System.Collections.Generic.List<LANBENOR.Model.StockItem>();
          for (int i = 0; i < emptyCount; ++i)
            stockItemList.Add(new LANBENOR.Model.StockItem() { IsEmptyItem = true });
          // Inserting at index 0 places the blank days before all real data.
          mainItems.InsertRange(0, (System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) stockItemList);
          secondItems.InsertRange(0, (System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) stockItemList);
          thirdItems.InsertRange(0, (System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) stockItemList);
        }
      }
      // Each non-empty series is extended up to the length of minuteItems, and each added item
      // repeats that series' last value with the matching minute Date. Example: 241 minute items
      // and 100 main items give 141 added items carrying the value of item 99. The loop bound uses
      // mainItems, so the second and third series grow by the same number of items whatever their
      // own length.
      if (mainItems.Count > 0)
      {
        for (int i = mainItems.Count; i < minuteItems.Count; ++i)
        {
          mainItems.Add(new LANBENOR.Model.StockItem()
          {
            Date = minuteItems[i].Date,
            Value = mainItems[mainItems.Count - 1].Value
          });
          if (secondItems.Count > 0)
            secondItems.Add(new LANBENOR.Model.StockItem()
            {
              Date = minuteItems[i].Date,
              Value = secondItems[secondItems.Count - 1].Value
            });
          if (thirdItems.Count > 0)
            thirdItems.Add(new LANBENOR.Model.StockItem()
            {
              Date = minuteItems[i].Date,
              Value = thirdItems[thirdItems.Count - 1].Value
            });
        }
      }
      else
      {
        // mainItems is empty here, so the loop starts at 0 and adds one empty, dated item per
        // minute item to all three series.
        for (int i = mainItems.Count; i < minuteItems.Count; ++i)
        {
          mainItems.Add(new LANBENOR.Model.StockItem()
          {
            Date = minuteItems[i].Date,
            IsEmptyItem = true
          });
          secondItems.Add(new LANBENOR.Model.StockItem()
          {
            Date = minuteItems[i].Date,
            IsEmptyItem = true
          });
          thirdItems.Add(new LANBENOR.Model.StockItem()
          {
            Date = minuteItems[i].Date,
            IsEmptyItem = true
          });
        }
      }
      // Take builds new lists, and the locals are reassigned so the lines below use the trimmed
      // lists.
      if (mainItems.Count > minuteItems.Count)
      {
        mainItems = System.Linq.Enumerable.ToList<LANBENOR.Model.StockItem>(System.Linq.Enumerable.Take<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems, minuteItems.Count));
        secondItems = System.Linq.Enumerable.ToList<LANBENOR.Model.StockItem>(System.Linq.Enumerable.Take<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) secondItems, minuteItems.Count));
        thirdItems = System.Linq.Enumerable.ToList<LANBENOR.Model.StockItem>(System.Linq.Enumerable.Take<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) thirdItems, minuteItems.Count));
      }
      // The index name selects the lines to add. Some comparisons upper-case IndexName and others
      // compare it exactly. If nothing matches, the last else adds one unnamed area line of
      // mainItems.
      if (indexInfo.IndexName == StringTable.ze(-1454825508))
      {
        // Each line gets its own copy of the series list, so later changes to one line's list do
        // not affect another line.
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824435),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color
        });
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824416),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) secondItems),
          Color = secondColor
        });
      }
      else if (indexInfo.IndexName.ToUpper() == StringTable.ze(-1454825487))
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824233),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color,
          LineDrawType = LANBENOR.Model.DrawType.Area
        });
      else if (indexInfo.IndexName.ToUpper() == StringTable.ze(-1454825500))
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824208),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color,
          LineDrawType = LANBENOR.Model.DrawType.Area
        });
      else if (indexInfo.IndexName == StringTable.ze(-1454832594))
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454832594),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color,
          LineDrawType = LANBENOR.Model.DrawType.CursorLineArea
        });
      else if (indexInfo.IndexName == StringTable.ze(-1454825573))
      {
        // This branch adds the main series as a plain line together with a copy of the raw minute
        // items, drawn in secondColor.
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454825573),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color,
          LineDrawType = LANBENOR.Model.DrawType.Line
        });
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824209),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) minuteItems),
          Color = secondColor,
          LineDrawType = LANBENOR.Model.DrawType.Line
        });
      }
      else if (indexInfo.IndexName == StringTable.ze(-1454831020))
      {
        // crossItems pairs each main value (Value) with the second value at the same index
        // (ValueChange) to mark where the two series cross. secondItems is read at every index of
        // mainItems.
        System.Collections.Generic.List<LANBENOR.Model.StockItem> crossItems;
        crossItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>();
        for (int index = 0; index < mainItems.Count; ++index)
        {
          LANBENOR.Model.StockItem stockItem = new LANBENOR.Model.StockItem();
          stockItem.Value = mainItems[index].Value;
          stockItem.ValueChange = secondItems[index].Value;
          stockItem.Date = mainItems[index].Date;
          // IsRaise is true when main moves from at or below second to above it, false for the
          // opposite move, and null otherwise and at index 0. Example: a previous item of 1.0
          // against 1.2, followed by 1.5 against 1.3, gives true.
          if (index == 0)
            stockItem.IsRaise = new bool?();
          else if (crossItems[index - 1].Value <= crossItems[index - 1].ValueChange && stockItem.Value > stockItem.ValueChange)
            stockItem.IsRaise = new bool?(true);
          else if (crossItems[index - 1].Value >= crossItems[index - 1].ValueChange && stockItem.Value < stockItem.ValueChange)
            stockItem.IsRaise = new bool?(false);
          else
            stockItem.IsRaise = new bool?();
          // Each step compares against crossItems[index - 1], so items must be appended in order
          // before the next iteration.
          crossItems.Add(stockItem);
        }
        // This branch adds four lines: main and second as plain lines, third as an area, and
        // crossItems as a candlestick line with its title hidden.
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824296),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color,
          LineDrawType = LANBENOR.Model.DrawType.Line
        });
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824311),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) secondItems),
          Color = secondColor,
          LineDrawType = LANBENOR.Model.DrawType.Line
        });
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454824266),
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) thirdItems),
          Color = StringTable.ze(-1454833388),
          LineDrawType = LANBENOR.Model.DrawType.Area
        });
        // crossItems is passed directly rather than copied, because nothing else holds a reference
        // to it.
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = StringTable.ze(-1454833108),
          StockItems = crossItems,
          Color = StringTable.ze(-1454832929),
          LineDrawType = LANBENOR.Model.DrawType.CandleStick,
          TitleVisible = false,
          TradePointType = LANBENOR.Model.TradePoint.None
        });
      }
      else
        group.Lines.Add(new LANBENOR.Model.ChartLine()
        {
          LineName = string.Empty,
          StockItems = new System.Collections.Generic.List<LANBENOR.Model.StockItem>((System.Collections.Generic.IEnumerable<LANBENOR.Model.StockItem>) mainItems),
          Color = color,
          LineDrawType = LANBENOR.Model.DrawType.Area
        });
      // The group holds the lines from exactly one branch of the name comparison, with Cycle set
      // to an empty string.
      return group;
    }

    /// <summary>
    /// Appends one empty placeholder item to each target list for every source item, dated to that
    /// source item. This keeps all targets the same length as the source. first and second must not
    /// be null, while third and fourth are skipped when null; every call in this class passes null
    /// for fourth.
    /// </summary>
    private static void AppendDailyFlowItems(System.Collections.Generic.List<LANBENOR.Model.StockItem> source, System.Collections.Generic.List<LANBENOR.Model.StockItem> first, System.Collections.Generic.List<LANBENOR.Model.StockItem> second, System.Collections.Generic.List<LANBENOR.Model.StockItem> third, System.Collections.Generic.List<LANBENOR.Model.StockItem> fourth)
    {
      for (int i = 0; i < source.Count; ++i)
      {
        first.Add(new LANBENOR.Model.StockItem()
        {
          Date = source[i].Date,
          IsEmptyItem = true
        });
        second.Add(new LANBENOR.Model.StockItem()
        {
          Date = source[i].Date,
          IsEmptyItem = true
        });
        third?.Add(new LANBENOR.Model.StockItem()
        {
          Date = source[i].Date,
          IsEmptyItem = true
        });
        fourth?.Add(new LANBENOR.Model.StockItem()
        {
          Date = source[i].Date,
          IsEmptyItem = true
        });
      }
    }
}
