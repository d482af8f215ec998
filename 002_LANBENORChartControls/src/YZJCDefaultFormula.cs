/*
 * Builds chart line groups for three capital-flow indicators from a dictionary of inputs keyed by
 * IndexDataType, with every output series aligned item for item with a K-line list.
 * CalcYZJCTrendData adds up intraday capital records into running inflow, outflow and net series
 * scaled by the quote's fLtg. When InventoryCount is set, it puts earlier days from the history
 * response in front, then marks where inflow and outflow cross. CalcYZDXData turns per-time
 * capital differences into a rolling N-item sum plus three moving averages, and CalcBXZJData
 * builds rolling sums from a list of HSHKSecCapitalKline records. The class keeps no state; the
 * private helpers only fill lists or dictionaries that their caller creates and owns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 异动监测相关算法
    /// </summary>
    public class YZJCDefaultFormula
    {
        /// <summary>
        /// 资金动向
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ChartLineGroup CalcYZJCTrendData(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            // Every early return hands back this group with no lines, so callers must handle an
            // empty Lines collection.
            ChartLineGroup ret = new ChartLineGroup();

            // Only these two entries are checked; the Quote entry below is read with the
            // dictionary indexer, so it must also be present or a KeyNotFoundException is thrown.
            if (!data.ContainsKey(IndexDataType.KLineData) || !data.ContainsKey(IndexDataType.CapitalDDZData)) return ret;
            List<StockItem> itemList = data[IndexDataType.KLineData] as List<StockItem>;
            QuoteAdaptCapitalDDZRsp queryResult = data[IndexDataType.CapitalDDZData] as QuoteAdaptCapitalDDZRsp;
            if (itemList == null || itemList.Count <= 0 || queryResult == null)
                return ret;

            // iCapitalSrc chooses the input. A value of 1 uses the amount-based vCapitalDDZDesc
            // records, which are divided by K-line close prices. Any other value uses the
            // volume-based vCapitalAllDDZDesc records. The history response must carry the same
            // value to be used.
            int iCapitalSrc = queryResult.iCapitalSrc;
            List<CapitalDDZDesc> capitalDDZDescList = queryResult.vCapitalDDZDesc;
            List<CapitalAllDDZDesc> capitalAllDDZDescList = queryResult.vCapitalAllDDZDesc;
            SecQuote quote = data[IndexDataType.Quote] as SecQuote;
            if (quote == null) return ret;

            // This day is passed to Get570Time, so every computed point for the current session is
            // dated on it.
            System.DateTime today = DateTimeUtil.GetDateTime(quote.iTime);
            // Every helper divides running totals by ltg * 100 and writes 0 instead when that
            // product is zero or negative.
            float ltg = quote.fLtg;

            // The three lists grow in lockstep. After the helpers run, zZBstockItems holds the net
            // (in minus out) series, zZBBstockItems the running inflow and zZBDstockItems the
            // running outflow, and the lines at the end are labelled in that order.
            List<StockItem> zZBstockItems = new List<StockItem>();
            List<StockItem> zZBBstockItems = new List<StockItem>();
            List<StockItem> zZBDstockItems = new List<StockItem>();
            int inventibCount = 0;

            // InventoryCount is the number of earlier days to put in front of today's series; when
            // it is missing or 0, the history step is skipped.
            IndexParam param5 = param.FirstOrDefault(P => P.Name == "InventoryCount");
            if (param5 != null)
                inventibCount = (int)param5.Value;

            // The helpers run only when at least one of the two record lists is not IsNull.
            bool capitalEmpty = capitalDDZDescList.IsNull() && capitalAllDDZDescList.IsNull();

            if (capitalEmpty)
            {
                StockItem lastItem = itemList.LastOrDefault();
                if (lastItem != null)
                {
                    DateTime date = lastItem.Date;

                    //有K线、无资金数量，个股全填充为空值，指数不变
                    List<StockItem> emptyItems = itemList.Where(P => P.Date > date).ToList();
                    // Only K-line items dated after the last item's date get a placeholder here,
                    // and each placeholder is a single instance shared by all three lists.
                    for (int i = 0; i < emptyItems.Count; i++)
                    {
                        StockItem item = new StockItem() { Date = emptyItems[i].Date, IsEmptyItem = true };
                        zZBstockItems.Add(item);
                        zZBBstockItems.Add(item);
                        zZBDstockItems.Add(item);
                    }
                }
            }
            else
            {
                // With source 1 the K-line list is passed too, because amounts are turned into
                // per-price values with close prices.
                if (iCapitalSrc == 1)
                {
                    calcSingleSecData(capitalDDZDescList, today, ltg, zZBstockItems, itemList, zZBBstockItems, zZBDstockItems);
                }
                else
                {
                    calcSingleSecData(capitalAllDDZDescList, today, ltg, zZBstockItems, zZBBstockItems, zZBDstockItems);
                }
            }

            // History is prepended after today's points are computed, so today's series ends up at
            // the tail of each list.
            if (inventibCount != 0)
            {
                if (iCapitalSrc == 1)
                {
                    // The history entry is read with the indexer, so it must exist whenever
                    // InventoryCount is non-zero. A response with a different iCapitalSrc is
                    // ignored and leaves today's series as it is.
                    QuoteAdapt5DayCapitalRsp capitalHistoryQueryResult = data[IndexDataType.CapitalHistoryData] as QuoteAdapt5DayCapitalRsp;
                    if (capitalHistoryQueryResult != null && capitalHistoryQueryResult.iCapitalSrc == iCapitalSrc)
                        calcInventoryData(itemList, zZBstockItems, zZBBstockItems, zZBDstockItems, inventibCount, ltg, capitalHistoryQueryResult.vvCapitalDDZ);
                }
                else
                {
                    // The volume-based branch reads the same history entry but uses its
                    // vvCapitalAllDDZ lists.
                    QuoteAdapt5DayCapitalRsp capitalHistoryQueryResult = data[IndexDataType.CapitalHistoryData] as QuoteAdapt5DayCapitalRsp;
                    if (capitalHistoryQueryResult != null && capitalHistoryQueryResult.iCapitalSrc == iCapitalSrc)
                        calcInventoryData(itemList, zZBstockItems, zZBBstockItems, zZBDstockItems, inventibCount, ltg, capitalHistoryQueryResult.vvCapitalAllDDZ);
                }


            }

            // This pads the tail with dated placeholders until each series is as long as itemList.
            // For example, 300 points against 482 K-line items adds 182 empty items dated from
            // itemList[300] onward. Nothing is padded when no point was computed.
            if (zZBstockItems.Count > 0)
            {
                for (int i = zZBstockItems.Count; i < itemList.Count; i++)
                {
                    zZBstockItems.Add(new LANBENOR.Model.StockItem() { Date = itemList[i].Date, IsEmptyItem = true });
                    zZBBstockItems.Add(new LANBENOR.Model.StockItem() { Date = itemList[i].Date, IsEmptyItem = true });
                    zZBDstockItems.Add(new LANBENOR.Model.StockItem() { Date = itemList[i].Date, IsEmptyItem = true });
                }
            }

            // Take keeps the first itemList.Count items, so any surplus is dropped from the end,
            // where today's newest points sit.
            if (zZBstockItems.Count > itemList.Count)
            {
                zZBstockItems = zZBstockItems.Take(itemList.Count).ToList();
                zZBBstockItems = zZBBstockItems.Take(itemList.Count).ToList();
                zZBDstockItems = zZBDstockItems.Take(itemList.Count).ToList();
            }

            // Each dQ item holds inflow in Value and outflow in ValueChange, with ValueChange
            // reused to carry the second series for the histogram.
            List<StockItem> dQStockItems = new List<StockItem>();
            for (int i = 0; i < zZBstockItems.Count; i++)
            {
                StockItem dQItem = new StockItem();
                dQItem.Value = zZBBstockItems[i].Value;
                dQItem.ValueChange = zZBDstockItems[i].Value;
                dQItem.Date = zZBBstockItems[i].Date;
                // The first point has no predecessor, so it never marks a crossing.
                if (i == 0)
                {
                    dQItem.IsRaise = null;
                }
                else if (dQStockItems[i - 1].Value <= dQStockItems[i - 1].ValueChange && dQItem.Value > dQItem.ValueChange)
                {
                    // This marks a crossing where inflow moves above outflow. For example, a
                    // previous 0.3/0.4 and a current 0.5/0.45 gives true.
                    dQItem.IsRaise = true;
                }
                else if (dQStockItems[i - 1].Value >= dQStockItems[i - 1].ValueChange && dQItem.Value < dQItem.ValueChange)
                {
                    // This is the opposite crossing, where inflow moves below outflow; for
                    // example, a previous 0.5/0.45 and a current 0.4/0.42 gives false.
                    dQItem.IsRaise = false;
                }
                else
                {
                    dQItem.IsRaise = null;
                }
                dQStockItems.Add(dQItem);
            }

            //指数
            ret.Lines.Add(new ChartLine() { LineName = "股价K线", StockItems = new List<StockItem>(zZBstockItems), Color = "StockRed", LineDrawType = DrawType.DashStickLine });
            //主力
            ret.Lines.Add(new ChartLine() { LineName = "主力资金差额", StockItems = new List<StockItem>(zZBBstockItems), Color = "YZJC_DX_DYXZB_M1_Color", LineDrawType = DrawType.Line });
            //散户
            ret.Lines.Add(new ChartLine() { LineName = "散户资金差额", StockItems = new List<StockItem>(zZBDstockItems), Color = "YZJC_DX_DYXZB_M2_Color", LineDrawType = DrawType.Line });
            //个股-趋势线
            ret.Lines.Add(new ChartLine() { LineName = "动态资金", StockItems = dQStockItems, Color = "NorFont", LineDrawType = DrawType.CustomBrushHistogram, TitleVisible = false, TradePointType = TradePoint.Nothing });

            // The group holds four lines in order: net, inflow, outflow and the crossing
            // histogram. The first three get their own list copies, while the histogram line uses
            // dQStockItems itself.
            return ret;
        }

        /// <summary>
        /// Turns amount-based records into running inflow, outflow and net values. Each running
        /// total is divided by a K-line close and by ltg * 100, and the results are appended to the
        /// three caller lists.
        /// </summary>
        private static void calcSingleSecData(List<CapitalDDZDesc> capitalDDZDescList, System.DateTime today, float ltg, List<StockItem> zZBstockItems, List<StockItem> itemList, List<StockItem> zZBBstockItems, List<StockItem> zZBDstockItems)
        {
            // i counts the points written in this call and is used to find the previous point, so
            // the three output lists must be empty on entry.
            int i = 0;
            float zLin = 0;
            float zLout = 0;
            // count takes the first K-line items, one per record. Record j divides by
            // count[j].Close, and records past the end of the K-line list use the last item taken,
            // so itemList must not be empty.
            List<LANBENOR.Model.StockItem> count = itemList.Take(capitalDDZDescList.Count).ToList();
            // The records are walked from the last index to the first. The first one processed
            // starts the running totals and keeps ValueChange 0.
            for (int j = capitalDDZDescList.Count - 1; j > -1; j--)
            {
                CapitalDDZDesc capitalDDZDesc = capitalDDZDescList[j];
                StockItem stockItem = default(StockItem);
                if (j >= count.Count)
                    stockItem = count[count.Count - 1];
                else
                    stockItem = count[j];
                // Each record's lTime (Unix seconds, before 9:30 counted as 9:30; 0 gives the given day) is the point time.
                DateTime dateTime = DateTimeUtil.Get570Time(today, (int)capitalDDZDesc.lTime);
                StockItem zZBBstockitem = new StockItem() { Date = dateTime, ValueChange = 0 };
                StockItem zZBDstockitem = new StockItem() { Date = dateTime, ValueChange = 0 };
                StockItem zZBstockitem = new StockItem() { Date = dateTime, ValueChange = 0 };
                // The totals are cumulative, so each point covers every record processed so far in
                // this call.
                zLin += (float)capitalDDZDesc.GetSuperBigInAmt();
                zLout += (float)capitalDDZDesc.GetSuperBigOutAmt();
                // With ltg * 100 at zero or below, all three values are 0 and ValueChange stays 0.
                if (ltg * 100 <= 0)
                {
                    zZBBstockitem.Value = zZBstockitem.Value = zZBDstockitem.Value = 0;
                }
                else
                {
                    if (j != capitalDDZDescList.Count - 1)
                    {
                        // For example, with zLin 500000, a close of 10 and ltg 1000, the result is
                        // 500000 / 10 / 100000 = 0.5. Each ValueChange compares with the previous
                        // point of the same series in its destination list.
                        zZBDstockitem.Value = zLin / stockItem.Close / (ltg * 100);
                        zZBDstockitem.ValueChange = zZBDstockitem.Value - zZBBstockItems[i - 1].Value;
                        zZBstockitem.Value = zLout / stockItem.Close / (ltg * 100);
                        zZBstockitem.ValueChange = zZBstockitem.Value - zZBDstockItems[i - 1].Value;
                        zZBBstockitem.Value = (zLin - zLout) / stockItem.Close / (ltg * 100);
                        zZBBstockitem.ValueChange = zZBBstockitem.Value - zZBstockItems[i - 1].Value;
                    }
                    else
                    {
                        zZBBstockitem.Value = (zLin - zLout) / stockItem.Close / (ltg * 100);
                        zZBDstockitem.Value = zLin / stockItem.Close / (ltg * 100);
                        zZBstockitem.Value = zLout / stockItem.Close / (ltg * 100);
                    }
                }

                // The net item goes to zZBstockItems, the inflow item to zZBBstockItems and the
                // outflow item to zZBDstockItems; the caller and the ValueChange lookups above
                // depend on this routing.
                zZBstockItems.Add(zZBBstockitem);
                zZBBstockItems.Add(zZBDstockitem);
                zZBDstockItems.Add(zZBstockitem);
                i++;
            }
        }

        /// <summary>
        /// This is the volume-based version of the helper. It keeps four running totals from the
        /// records and divides them by ltg * 100 only, with no close price, and appends net, inflow
        /// and outflow points in the same routing as the amount version.
        /// </summary>
        private static void calcSingleSecData(List<LANBENOR.Model.CapitalAllDDZDesc> capitalAllDDZDescList, DateTime today, float ltg, List<StockItem> zZBstockItems, List<StockItem> zZBBstockItems, List<StockItem> zZBDstockItems)
        {
            StockItem zZBBstockitem;
            StockItem zZBstockitem;
            StockItem zZBDstockitem;
            int i = 0;
            // The net value is the first two totals' difference, while inflow and outflow use the
            // other two totals.
            long zlInZBA = 0;
            long zlInZBD = 0;
            long zlInZB = 0;
            long zlOutZB = 0;
            // The records are walked in reverse order, as in the amount version, and the first one
            // processed keeps ValueChange 0.
            for (int j = capitalAllDDZDescList.Count - 1; j > -1; j--)
            {
                CapitalAllDDZDesc capitalAllDDZDesc = capitalAllDDZDescList[j];
                // Point dates come from each record's lTime on the given day, so a history day
                // gets its own dates.
                DateTime dateTime = DateTimeUtil.Get570Time(today, (int)capitalAllDDZDesc.lTime);
                zZBBstockitem = new StockItem() { Date = dateTime, ValueChange = 0 };
                zZBstockitem = new StockItem() { Date = dateTime, ValueChange = 0 };
                zZBDstockitem = new StockItem() { Date = dateTime, ValueChange = 0 };
                zlInZBA += capitalAllDDZDesc.GetSupperBigInZDBDVol();
                zlInZBD += capitalAllDDZDesc.GetSupperBigOutZDBDVol();
                zlInZB += capitalAllDDZDesc.GetSupperBigInZDVol();
                zlOutZB += capitalAllDDZDesc.GetSupperBigOutZDVol();
                if (ltg * 100 <= 0)
                {
                    zZBBstockitem.Value = zZBstockitem.Value = zZBDstockitem.Value = 0;
                }
                else
                {
                    if (j != capitalAllDDZDescList.Count - 1)
                    {
                        // For example, with zlInZB 50000 and ltg 2000, the value is 50000 / 200000
                        // = 0.25. The long total is divided as a float because ltg * 100 is a
                        // float.
                        zZBstockitem.Value = zlInZB / (ltg * 100);
                        zZBstockitem.ValueChange = zZBstockitem.Value - zZBBstockItems[i - 1].Value;
                        zZBDstockitem.Value = zlOutZB / (ltg * 100);
                        zZBDstockitem.ValueChange = zZBDstockitem.Value - zZBDstockItems[i - 1].Value;
                        // The long difference may be negative, which gives a negative net value.
                        zZBBstockitem.Value = (zlInZBA - zlInZBD) / (ltg * 100);
                        zZBBstockitem.ValueChange = zZBBstockitem.Value - zZBstockItems[i - 1].Value;
                    }
                    else
                    {
                        zZBBstockitem.Value = (zlInZBA - zlInZBD) / (ltg * 100);
                        zZBstockitem.Value = zlInZB / (ltg * 100);
                        zZBDstockitem.Value = zlOutZB / (ltg * 100);
                    }
                }
                // This routing matches the amount version, so the caller can treat both sources
                // alike.
                zZBstockItems.Add(zZBBstockitem);
                zZBBstockItems.Add(zZBstockitem);
                zZBDstockItems.Add(zZBDstockitem);
                i++;
            }
        }

        /// <summary>
        /// Puts earlier days in front of the three series. History entry i fills a 241-item block
        /// whose last K-line item gives the day's date, and days that stay unfilled become undated
        /// placeholders.
        /// </summary>
        private static void calcInventoryData(List<StockItem> itemList, List<StockItem> zZBstockItems, List<StockItem> zZBBstockItems, List<StockItem> zZBDstockItems, int inventibCount, float ltg, List<List<LANBENOR.Model.CapitalAllDDZDesc>> historyData)
        {
            // The 241-item block size sets both where each day's date is read and how many
            // placeholders stand in for a missing day.
            const int kLineCount = 241;
            int k;
            // zZBstockItems2 counts days still without data; every history index visited lowers it
            // by one, even when its block falls outside itemList.
            int zZBstockItems2 = inventibCount;

            // Entry 0 is never read, so at least two entries are needed before any day is added;
            // otherwise all inventibCount days become placeholders.
            if ((historyData?.Count ?? 0) > 1)
            {
                for (int i = 1; i < historyData.Count; i++)
                {
                    zZBstockItems2 = zZBstockItems2 - 1;
                    // For example, with inventibCount 3, i = 1 reads itemList[722], i = 2 reads
                    // itemList[481] and i = 3 reads itemList[240].
                    int index = (inventibCount - i + 1) * kLineCount - 1;
                    if (itemList.Count - 1 >= index && index >= 0)
                    {
                        DateTime date = itemList[index].Date;
                        if (historyData[i] != null)
                        {
                            List<CapitalAllDDZDesc> capitalAllDDZDescList5 = new List<CapitalAllDDZDesc>(historyData[i]);
                            List<StockItem> zZBstockItems4 = new List<StockItem>();
                            List<StockItem> zZBBstockItems5 = new List<StockItem>();
                            List<StockItem> zZBDstockItems6 = new List<StockItem>();
                            // Fresh lists are used so the helper's lookups of the previous point
                            // see only this day's points.
                            calcSingleSecData(capitalAllDDZDescList5, date, ltg, zZBstockItems4, zZBBstockItems5, zZBDstockItems6);
                            // Each day is inserted at position 0, and i rises, so later entries
                            // end up in front: for example, entry 2, then entry 1, then today.
                            zZBstockItems.InsertRange(0, zZBstockItems4);
                            zZBBstockItems.InsertRange(0, zZBBstockItems5);
                            zZBDstockItems.InsertRange(0, zZBDstockItems6);
                        }
                        else
                        {
                            // For a null entry, placeholders for every K-line item dated before
                            // that day are appended to the end of the lists, not inserted in
                            // front.
                            List<StockItem> itemList2 = itemList.Where(P => P.Date < date).ToList();

                            for (int j = 0; j < itemList2.Count; j++)
                            {
                                zZBstockItems.Add(new StockItem() { Date = itemList2[j].Date, IsEmptyItem = true });
                                zZBBstockItems.Add(new StockItem() { Date = itemList2[j].Date, IsEmptyItem = true });
                                zZBDstockItems.Add(new StockItem() { Date = itemList2[j].Date, IsEmptyItem = true });
                            }
                        }

                        // Processing stops after inventibCount entries, even if the response holds
                        // more.
                        if (i == inventibCount)
                            break;
                    }
                }
            }

            // For example, with inventibCount 3 and two history entries, one day is visited and 2
            // * 241 = 482 placeholders are put in front. The same instances are inserted into all
            // three lists.
            if (zZBstockItems2 > 0)
            {
                int v = kLineCount * zZBstockItems2;
                List<StockItem> emptyStockItems = new List<StockItem>();
                for (k = 0; k < v; k++)
                {
                    emptyStockItems.Add(new StockItem() { IsEmptyItem = true });
                }
                zZBstockItems.InsertRange(0, emptyStockItems);
                zZBBstockItems.InsertRange(0, emptyStockItems);
                zZBDstockItems.InsertRange(0, emptyStockItems);
            }
        }

        /// <summary>
        /// This is the amount-based version of the history step. It follows the same block,
        /// ordering and placeholder rules, and passes itemList on so each day divides by the close
        /// prices taken from the front of the K-line list.
        /// </summary>
        private static void calcInventoryData(List<LANBENOR.Model.StockItem> itemList, List<StockItem> zZBstockItems, List<StockItem> zZBBstockItems, List<StockItem> zZBDstockItems, int inventibCount, float ltg, List<List<CapitalDDZDesc>> historyData)
        {
            const int kLineCount = 241;
            int k;
            int zZBstockItems2 = inventibCount;
            // As in the volume version, entry 0 is skipped and a null or single-entry history
            // leaves all days as placeholders.
            if ((historyData?.Count ?? 0) > 1)
            {
                for (int i = 1; i < historyData.Count; i++)
                {
                    zZBstockItems2 = zZBstockItems2 - 1;
                    // The block end index uses the same formula, so both sources place a given
                    // history day at the same offset.
                    int index = (inventibCount - i + 1) * kLineCount - 1;
                    if (itemList.Count - 1 >= index && index >= 0)
                    {
                        DateTime date = itemList[index].Date;
                        if (historyData[i] != null)
                        {
                            List<CapitalDDZDesc> capitalDDZDescList5 = new List<CapitalDDZDesc>(historyData[i]);
                            List<StockItem> zZBstockItems4 = new List<StockItem>();
                            List<StockItem> zZBBstockItems5 = new List<StockItem>();
                            List<StockItem> zZBDstockItems6 = new List<StockItem>();
                            // The helper writes into the fresh per-day lists, which are then
                            // inserted in front of the caller's series.
                            calcSingleSecData(capitalDDZDescList5, date, ltg, zZBstockItems4, itemList, zZBBstockItems5, zZBDstockItems6);
                            zZBstockItems.InsertRange(0, zZBstockItems4);
                            zZBBstockItems.InsertRange(0, zZBBstockItems5);
                            zZBDstockItems.InsertRange(0, zZBDstockItems6);
                        }
                        else
                        {
                            List<StockItem> itemList2 = itemList.Where(P => P.Date < date).ToList();

                            for (int j = 0; j < itemList2.Count; j++)
                            {
                                zZBstockItems.Add(new StockItem() { Date = itemList2[j].Date, IsEmptyItem = true });
                                zZBBstockItems.Add(new StockItem() { Date = itemList2[j].Date, IsEmptyItem = true });
                                zZBDstockItems.Add(new StockItem() { Date = itemList2[j].Date, IsEmptyItem = true });
                            }
                        }

                        if (i == inventibCount)
                            break;
                    }
                }
            }
            // Any days left unfilled become 241 shared undated placeholders each, placed before
            // all computed days.
            if (zZBstockItems2 > 0)
            {
                int v = kLineCount * zZBstockItems2;
                List<StockItem> emptyStockItems = new List<StockItem>();
                for (k = 0; k < v; k++)
                {
                    emptyStockItems.Add(new StockItem() { IsEmptyItem = true });
                }
                zZBstockItems.InsertRange(0, emptyStockItems);
                zZBBstockItems.InsertRange(0, emptyStockItems);
                zZBDstockItems.InsertRange(0, emptyStockItems);
            }
        }

        /// <summary>
        /// 异动多空
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ChartLineGroup CalcYZDXData(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            // The early returns below differ: a missing key or an empty K-line list gives no
            // lines, while missing capital data gives one empty stick line.
            ChartLineGroup ret = new ChartLineGroup();

            if (!data.ContainsKey(IndexDataType.QuoteKLineHisData) || !data.ContainsKey(IndexDataType.CapitalDDZData)) return ret;
            List<StockItem> itemList = data[IndexDataType.QuoteKLineHisData] as List<StockItem>;

            if (itemList.IsNull())
            {
                return ret;
            }

            // N is the rolling window length and defaults to 1 when param is null or has no "N"
            // entry.
            int N = (int)(param?.FirstOrDefault(P => P.Name == "N")?.Value ?? 1);
            float ltg;
            int iCapitalSrc;
            Dictionary<DateTime, double> YDData = new Dictionary<DateTime, double>();
            List<CapitalDDZDesc> capitalDDZDescList;
            List<CapitalAllDDZDesc> capitalAllDDZDescList;
            List<StockItem> result;
            int M1, M2, M3;

            // The Quote entry read below is fetched with the indexer, so it must be present once
            // this point is reached.
            QuoteAdaptCapitalDDZRsp queryResult = data[IndexDataType.CapitalDDZData] as QuoteAdaptCapitalDDZRsp;

            if (queryResult == null)
            {
                ChartLine empty1 = itemList.CreateEmptyLine(DrawType.StickLine);
                ret.Lines.Add(empty1);
                return ret;
            }

            iCapitalSrc = queryResult.iCapitalSrc;
            capitalDDZDescList = queryResult.vCapitalDDZDesc;
            capitalAllDDZDescList = queryResult.vCapitalAllDDZDesc;
            SecQuote quote = data[IndexDataType.Quote] as SecQuote;

            if (quote == null || (capitalDDZDescList == null && capitalAllDDZDescList == null))
            {
                ChartLine empty1 = itemList.CreateEmptyLine(DrawType.StickLine);
                ret.Lines.Add(empty1);
                return ret;
            }

            ltg = quote.fLtg;

            if (capitalDDZDescList.IsNull() && capitalAllDDZDescList.IsNull())
            {
                ChartLine empty1 = itemList.CreateEmptyLine(DrawType.StickLine);
                ret.Lines.Add(empty1);
                return ret;
            }

            // Each record becomes one value keyed by its time, and the first record wins when two
            // share a time.
            if (iCapitalSrc == 1)
            {
                BXZJ_CalcSingleSecData(YDData, capitalDDZDescList, ltg);
            }
            else
            {
                BXZJ_CalcSingleSecData(YDData, capitalAllDDZDescList, ltg);
            }

            M1 = 5;
            M2 = 10;
            M3 = 20;

            string YZJC_DX_DYXZB_M1_Color = "YZJC_DX_DYXZB_M1_Color";
            string YZJC_DX_DYXZB_M2_Color = "YZJC_DX_DYXZB_M2_Color";
            string YZJC_DX_DYXZB_M3_Color = "YZJC_DX_DYXZB_M3_Color";
            string YZJC_DX_DYXZB_Color = "YZJC_DX_DYXZB_Color";


            ret.Cycle = string.Format("MA({0},异动多空),MA({1},异动多空),MA({2},异动多空)", M1, M2, M3);
            List<StockItem> zdStickItem1 = new List<StockItem>(itemList.Count);
            List<StockItem> zdStickItem2 = new List<StockItem>(itemList.Count);
            List<StockItem> zdStickItem3 = new List<StockItem>(itemList.Count);
            result = null;

            // Source 2 adds up the values as they are, and every other source divides each day's
            // value by that day's close first.
            if (iCapitalSrc == 2)
            {
                calcSingleSecData(itemList, YDData, N, out result);
            }
            else
            {
                calcSingleSecDataByClose(itemList, YDData, N, out result);
            }

            List<double> m1Value = DefaultAlgorithm.MA(M1, result);
            List<double> m2Value = DefaultAlgorithm.MA(M2, result);
            List<double> m3Value = DefaultAlgorithm.MA(M3, result);

            // MA may return fewer values than there are K-line items, and the difference is the
            // number of leading placeholders. For example, 4 missing values means items 0–3 are
            // empty and item 4 gets m1Value[0].
            int Add1 = itemList.Count - m1Value.Count;
            int Add2 = itemList.Count - m2Value.Count;
            int Add3 = itemList.Count - m3Value.Count;

            // result has one item per K-line item, so it can be indexed together with the three MA
            // lists and their offsets.
            for (int i = 0; i < result.Count; i++)
            {
                if (i < Add1)
                {
                    zdStickItem1.Add(new StockItem() { Date = result[i].Date, IsEmptyItem = true });
                }
                else
                {
                    // The first real MA point has ValueChange 0, and each later one stores the
                    // difference from the previous MA value.
                    zdStickItem1.Add(new StockItem()
                    {
                        Date = result[i].Date,
                        Value = m1Value[i - Add1],
                        ValueChange = (i == Add1) ? 0 : m1Value[i - Add1] - m1Value[i - Add1 - 1]
                    });
                }

                if (i < Add2)
                {
                    zdStickItem2.Add(new StockItem() { Date = result[i].Date, IsEmptyItem = true });
                }
                else
                {
                    zdStickItem2.Add(new StockItem()
                    {
                        Date = result[i].Date,
                        Value = m2Value[i - Add2],
                        ValueChange = (i == Add2) ? 0 : m2Value[i - Add2] - m2Value[i - Add2 - 1]
                    });
                }

                if (i < Add3)
                {
                    zdStickItem3.Add(new StockItem() { Date = result[i].Date, IsEmptyItem = true });
                }
                else
                {
                    zdStickItem3.Add(new StockItem()
                    {
                        Date = result[i].Date,
                        Value = m3Value[i - Add3],
                        ValueChange = (i == Add3) ? 0 : m3Value[i - Add3] - m3Value[i - Add3 - 1]
                    });
                }
            }

            ret.Lines.Add(new ChartLine() { LineName = "YZDX_DYXZB1", StockItems = zdStickItem1, Color = YZJC_DX_DYXZB_M1_Color });//MA5
            ret.Lines.Add(new ChartLine() { LineName = "YZDX_DYXZB2", StockItems = zdStickItem2, Color = YZJC_DX_DYXZB_M2_Color });//MA10
            ret.Lines.Add(new ChartLine() { LineName = "YZDX_DYXZB3", StockItems = zdStickItem3, Color = YZJC_DX_DYXZB_M3_Color });//MA20
            ret.Lines.Add(new ChartLine()
            {
                LineName = "YZDX_DYXZB",
                StockItems = result,
                Color = YZJC_DX_DYXZB_Color,
                LineDrawType = DrawType.StickLine
            });//资金对比

            // The three MA lines come first and the rolling-sum stick line last, and the Cycle
            // text names the three MA lengths.
            return ret;
        }

        /// <summary>
        /// Computes a rolling sum over N K-line items of the per-date values, with ValueChange as
        /// the step from the previous point. Dates with no exact DateTime match in the dictionary
        /// count as 0.
        /// </summary>
        private static void calcSingleSecData(List<StockItem> itemList, Dictionary<DateTime, double> value, int N, out List<StockItem> result)
        {
            result = new List<StockItem>();
            double sum = 0, yd;
            StockItem yDType, kline;
            double[] d = new double[itemList.Count];
            double TemValue = 0;

            /*循环股价K线 K[i]计算资金对比 
                1.当i < idx 时： Y[i] = SUM(YD,i) 
                2.当i> = idx 时： Y[i] = SUM(YD,i) - SUM(YD,i - idx)
                */
            sum = 0;
            yd = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                kline = itemList[i];
                yDType = new StockItem();
                yDType.Date = kline.Date;
                yd = value.ContainsKey(kline.Date) ? value[kline.Date] : 0;
                // TemValue is the running total through item i, and d keeps it for each index so a
                // window can be formed by subtraction.
                TemValue += yd;

                d[i] = TemValue;

                if (i < N)
                {
                    yDType.Value = TemValue;
                }
                else
                {
                    // For example, with N 3 and values 1, 2, 3, 4, d becomes 1, 3, 6, 10 and the
                    // outputs are 1, 3, 6, then 10 − 1 = 9 (2 + 3 + 4). With N 0, each value is 0.
                    yDType.Value = TemValue - d[i - N];
                }

                // sum holds the previous output value, which the next iteration uses for
                // ValueChange.
                yDType.ValueChange = (i == 0) ? 0 : yDType.Value - sum;
                sum = yDType.Value;
                result.Add(yDType);
            }
        }

        /// <summary>
        /// This is the same rolling sum, but each day's value is divided by that K-line item's
        /// close first.
        /// </summary>
        private static void calcSingleSecDataByClose(List<StockItem> itemList, Dictionary<DateTime, double> value, int N, out List<StockItem> result)
        {
            result = new List<StockItem>();
            double sum = 0, yd;
            StockItem yDType, kline;
            double[] d = new double[itemList.Count];
            double TemValue = 0;

            /*循环股价K线 K[i]计算资金对比 
                1.当i < idx 时： Y[i] = SUM(YD,i) 
                 2.当i> = idx 时： Y[i] = SUM(YD,i) - SUM(YD,i - idx)
                */
            sum = 0;
            yd = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                kline = itemList[i];
                yDType = new StockItem();
                yDType.Date = kline.Date;
                // A close of 0 leaves the value undivided instead of dividing by zero; for
                // example, 200 at a close of 8 adds 25.
                yd = value.ContainsKey(kline.Date) ? (kline.Close == 0 ? value[kline.Date] : value[kline.Date] / kline.Close) : 0;
                TemValue += yd;

                d[i] = TemValue;

                if (i < N)
                {
                    yDType.Value = TemValue;
                }
                else
                {
                    // The window covers items i − N + 1 through i, matching the formula in the
                    // block comment above.
                    yDType.Value = TemValue - d[i - N];
                }

                yDType.ValueChange = (i == 0) ? 0 : yDType.Value - sum;
                sum = yDType.Value;
                result.Add(yDType);
            }
        }

        /// <summary>
        /// 盘中主力-新右侧逻辑
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ChartLineGroup CalcBXZJData(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            // The line name comes from IndexName with "(种子)" replaced by "(指标)", and every
            // empty-data return uses that name.
            ChartLineGroup ret = new ChartLineGroup();

            if (!data.ContainsKey(IndexDataType.QuoteKLineHisData)) return ret;
            List<StockItem> itemList = data[IndexDataType.QuoteKLineHisData] as List<StockItem>;
            string ZB = indexInfo.IndexName.Replace("(种子)", "(指标)");
            List<HSHKSecCapitalKline> capitalkList;
            ChartLine emptyLine;
            string YZJC_ZL1_Zdextend0_Color;
            string YZJC_ZL1_Zdextend1_Color;

            if (itemList.IsNull() || !data.ContainsKey(IndexDataType.Quote))
            {
                //空数据
                emptyLine = itemList.CreateEmptyLine(DrawType.StickLine);
                emptyLine.LineName = ZB;
                ret.Lines.Add(emptyLine);
                return ret;
            }


            // The Quote entry is expected to hold a list of HSHKSecCapitalKline records; any other
            // type leaves capitalkList null and gives the empty line.
            capitalkList = data[IndexDataType.Quote] as List<HSHKSecCapitalKline>;

            if (capitalkList == null || capitalkList.IsNull())
            {
                //空数据
                emptyLine = itemList.CreateEmptyLine(DrawType.StickLine);
                emptyLine.LineName = ZB;
                ret.Lines.Add(emptyLine);
                return ret;
            }

            // InventoryCount sets the rolling window length for the capital records and defaults
            // to 1.
            int inventibCount = (int)(param?.FirstOrDefault(P => P.Name == "InventoryCount")?.Value ?? 1);

            // The CapitalDDZData entry is optional here and defaults to false. If present, it must
            // hold a boxed bool, because it is cast to bool below.
            data.TryGetValue(IndexDataType.CapitalDDZData, out object iscapiatHKIndex);
            iscapiatHKIndex = iscapiatHKIndex ?? false;

            Dictionary<DateTime, Tuple<double, double, double>> ydic =
                new Dictionary<DateTime, Tuple<double, double, double>>();

            // ydic is filled only for K-line positions from inventibCount onward, so the earlier
            // items become empty placeholders.
            BCalcSingleSecData(ydic, capitalkList, itemList, inventibCount);

            List<StockItem> zdextend0Items = new List<StockItem>();
            List<StockItem> zdextend1Items_BL = new List<StockItem>();
            List<StockItem> zdextend2Items_MK = new List<StockItem>();


            itemList?.ForEach(P =>
            {
                // The last K-line item is flagged with IsRaise. It counts as having data only when
                // its second tuple value is non-zero.
                bool islastkdate = P.Date == itemList[itemList.Count - 1].Date;

                bool existslinedata = ydic.ContainsKey(P.Date);
                if (islastkdate && existslinedata) existslinedata = ydic[P.Date].Item2 != 0;

#pragma warning disable SA1118 // Parameter must not span multiple lines

                StockItem zdextend0item = new StockItem()
                {
                    Date = P.Date,
                    IsEmptyItem = !existslinedata,
                    IsRaise = islastkdate,
                };

                StockItem zdextend1item = new StockItem()
                {
                    Date = P.Date,
                    IsEmptyItem = !existslinedata,
                    IsRaise = islastkdate,
                };
                StockItem zdextend2item = new StockItem()
                {
                    Date = P.Date,
                    IsEmptyItem = !existslinedata,
                    IsRaise = islastkdate,
                };
                if (existslinedata)
                {
                    Tuple<double, double, double> value = ydic[P.Date];

                    zdextend0item.Value = value.Item1;
                    // ValueChange is measured against the Value of the item last added to the same
                    // list, placeholders included. For example, 1.4 after 1.1 gives 0.3.
                    zdextend0item.ValueChange = zdextend0Items.IsNotNull() ? value.Item1 - (zdextend0Items.LastOrDefault()?.Value ?? 0) : 0;

                    zdextend1item.Value = value.Item2;
                    zdextend1item.ValueChange = zdextend1Items_BL.IsNotNull() ? value.Item2 - (zdextend1Items_BL.LastOrDefault()?.Value ?? 0) : 0;

                    // The third tuple value is scaled by 100; for example, 0.0123 becomes 1.23.
                    zdextend2item.Value = value.Item3 * 100;
                    zdextend2item.ValueChange = zdextend2Items_MK.IsNotNull() ? value.Item3 * 100 - (zdextend2Items_MK.LastOrDefault()?.Value ?? 0) : 0;
                }

                zdextend0Items.Add(zdextend0item);

                zdextend1Items_BL.Add(zdextend1item);

                zdextend2Items_MK.Add(zdextend2item);
#pragma warning restore SA1118 // Parameter must not span multiple lines
            });

            YZJC_ZL1_Zdextend0_Color = "YZJC_DX_DYXZB_Color";
            YZJC_ZL1_Zdextend1_Color = "YZJC_ZL1_Zdextend1_Color";

            // The two extra lines are added only when the index name contains "(右侧信号)" and the
            // CapitalDDZData flag is false.
            if (indexInfo.IndexName.Contains("(右侧信号)") && !(bool)iscapiatHKIndex)
            {
                ret.Lines.Add(new ChartLine()
                {
                    LineName = "沸点(净流入)",
                    StockItems = zdextend0Items,
                    Color = YZJC_ZL1_Zdextend1_Color
                });

                ret.Lines.Add(new ChartLine()
                {
                    LineName = "沸点(净流出)",
                    StockItems = zdextend2Items_MK,
                    Color = YZJC_ZL1_Zdextend1_Color
                });
            }


            ret.Lines.Add(new ChartLine()
            {
                LineName = ZB,
                StockItems = zdextend1Items_BL,
                Color = YZJC_ZL1_Zdextend0_Color,
                LineDrawType = DrawType.StickLine
            });
            // The stick line of the second tuple values is always added, and it comes last.
            return ret;
        }

        /// <summary>
        /// Maps each volume-based record's time to its difference volume divided by ltg * 100, or
        /// to 0 when ltg is not positive. For example, with ltg 500 the volume is divided by 50000.
        /// </summary>
        private static void BXZJ_CalcSingleSecData(Dictionary<DateTime, double> YDData, List<CapitalAllDDZDesc> capitalDDZDescList, float ltg)
        {
            for (int i = 0; i < capitalDDZDescList.Count; i++)
            {
                CapitalAllDDZDesc result = capitalDDZDescList[i];
                DateTime Time = LANBENOR.Utility.DateTimeUtil.GetDateTime((int)result.lTime);
                // Only the first record for a given time is stored, because later duplicates are
                // skipped.
                if (!YDData.ContainsKey(Time))
                    YDData.Add(Time, ltg <= 0 ? 0 : (result.GetDiffSupperBigInZDVol() / (ltg * 100)));
            }
        }

        /// <summary>
        /// Fills dic with rolling sums over inventibCount records. Each sum is keyed by day and
        /// holds buy volume, buy amount, and position divided by the summed lLtg. Days without a
        /// record count as zeros.
        /// </summary>
        private static void BCalcSingleSecData(Dictionary<DateTime, Tuple<double, double, double>> dic,
            List<HSHKSecCapitalKline> capitalkList5, List<StockItem> itemList2, int inventibCount)
        {
            double BuyVol = 0;
            double BuyAMt = 0;
            double Position = 0;
            double Ltg = 0;
            int cycle = inventibCount;
            int N = itemList2.Count;
            // When no record matches the last K-line date, the last item is left out, so that day
            // gets no entry.
            N = capitalkList5.FindIndex(p => p.iDate == DateTimeUtil.ToYYYYMMDD(itemList2[itemList2.Count - 1].Date)) >= 0 ? N : N - 1;
            for (int i = 0; i < N; i++)
            {
                int ZBDate = DateTimeUtil.ToYYYYMMDD(itemList2[i].Date);
                HSHKSecCapitalKline item = capitalkList5.Find(P => P.iDate == ZBDate);
                if (item == null)
                {
                    item = new HSHKSecCapitalKline();
                    item.iDate = ZBDate;
                }

                HSHKSecCapitalKline kline = item;
                // Before the window is full, the values are only added up, and no entry is
                // written.
                if (i >= inventibCount)
                {
                    HSHKSecCapitalKline Kline_B5;
                    if (i - cycle < 0)
                    {
                        Kline_B5 = new HSHKSecCapitalKline() { iDate = ZBDate };
                    }
                    else
                    {
                        // For example, with inventibCount 2, items 0 and 1 are added up, then item
                        // 2 adds its values and takes away item 0's, leaving items 1 and 2.
                        Kline_B5 = capitalkList5.Find(P => P.iDate == DateTimeUtil.ToYYYYMMDD(itemList2[i - cycle].Date));
                        if (Kline_B5 == null)
                        {
                            Kline_B5 = new HSHKSecCapitalKline() { iDate = ZBDate };
                        }
                    }

                    BuyVol += kline.lBuyVol - Kline_B5.lBuyVol;
                    BuyAMt += kline.fBuyAMt - Kline_B5.fBuyAMt;
                    Position += kline.lPosition - Kline_B5.lPosition;
                    Ltg += kline.lLtg - Kline_B5.lLtg;
                    DateTime k = DateTimeUtil.GetDateTime(kline.iDate, 0);
                    // The key is built from the record's iDate and must equal the K-line Date for
                    // the lookup in CalcBXZJData to succeed. A summed lLtg of 0 gives a ratio of
                    // 0.
                    dic[k] = new Tuple<double, double, double>(BuyVol, BuyAMt, Ltg.Equals(0) ? 0 : Position / Ltg);
                }
                else
                {
                    BuyVol += kline.lBuyVol;
                    BuyAMt += kline.fBuyAMt;
                    Position += kline.lPosition;
                    Ltg += kline.lLtg;
                }
            }
        }

        /// <summary>
        /// This is the amount-based mapping: each record's time maps to its difference amount
        /// divided by fltg * 100, or to 0 when fltg is not positive. The first record wins for a
        /// repeated time.
        /// </summary>
        private static void BXZJ_CalcSingleSecData(Dictionary<DateTime, double> dic, List<CapitalDDZDesc> cvCapitalDDZDescCB, float fltg)
        {
            for (int j = 0; j < cvCapitalDDZDescCB.Count; j++)
            {
                CapitalDDZDesc result = cvCapitalDDZDescCB[j];
                DateTime Time = LANBENOR.Utility.DateTimeUtil.GetDateTime((int)result.lTime);
                if (!dic.ContainsKey(Time))
                    dic.Add(Time, fltg <= 0 ? 0 : (result.GetDiffSupperBigAmt() / (fltg * 100)));
            }
        }
    }
}
