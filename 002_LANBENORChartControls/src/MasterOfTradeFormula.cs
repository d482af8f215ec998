  /*
   * Builds chart line groups for indicator panels by lining up a per-date signal list (stored
   * under the A02ZJC data key) against the chart's bar list. Each public builder reads the signal
   * list and the bar list from the data dictionary, reverses the signal order, and walks both
   * lists with one pointer that only moves forward. For each bar it emits a value, a zero
   * placeholder, or nothing, and then wraps the resulting series as ChartLines. The only shared
   * state is the constant; every method is static and builds fresh lists on each call. The merges
   * rely on the reversed signal list and the bar list both running by ascending date.
   */
  using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// Holds only static builders and a constant, so creating an instance carries no state.
    /// </summary>
    public class MasterOfTradeFormula
    {
        public const string Name = "NXF";
        public MasterOfTradeFormula()
        {

        }

        /// <summary>
        /// Produces two lines: the signal's A02ZJC value with trade-point hints per bar, and a
        /// companion series that is 5 where A02SIGB is nonzero. Bars before a pending signal get
        /// empty placeholders, and bars after the last signal get no entry at all.
        /// </summary>
        public static ChartLineGroup CalcBankerLiftsTheSedan(IndexInfo indexInfo, List<IndexParam> param,
            Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup group = new ChartLineGroup();

            // Both inputs are required; without either key the caller gets an empty group rather
            // than an exception.
            if (!data.ContainsKey(IndexDataType.A02ZJC) || !data.ContainsKey(IndexDataType.BasicItem))
            {
                return group;
            }

            List<StockItem> itemList = data[IndexDataType.BasicItem] as List<StockItem>;
            if (itemList == null || itemList.Count <= 0)
            {
                return group;
            }

            List<BullBearTrendSigParam> sigParamList = data[IndexDataType.A02ZJC] as List<BullBearTrendSigParam>;
            if (sigParamList == null || sigParamList.Count <= 0)
            {
                return group;
            }
            // Reverses a copy so the caller's list keeps its order; the merge below only works if
            // this reversed order runs by ascending date like itemList.
            var lstDataSource = new List<BullBearTrendSigParam>(sigParamList);
            lstDataSource.Reverse();
            List<StockItem> lstZJC = new List<StockItem>();
            List<StockItem> lstZJCNotZero = new List<StockItem>();
            // Declared outside the bar loop so each bar resumes where the previous one stopped,
            // keeping the merge linear.
            int nIndex = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                StockItem item = itemList[i];
                // Signals dated before the current bar fall through both branches, so they are
                // skipped and the item built for them is dropped.
                for (; nIndex < lstDataSource.Count;nIndex++)
                {
                    // A fresh item is built on every pass and only kept when one of the two
                    // branches below adds it to a list.
                    StockItem newBullBearItem = new StockItem();
                    newBullBearItem.ExtraData = new ExtraData();
                    BullBearTrendSigParam sig = lstDataSource[nIndex];
                    DateTime sigDate = DateTimeUtil.ConvertFromDate(sig.iDate.ToString());
                    newBullBearItem.Date = item.Date;
                    newBullBearItem.ExtraData.Add($"BullBearTrendSigParam", sig);

                    if (sigDate.Date == item.Date.Date)
                    {
                        double dPrevVal = 0;
                        // The baseline is the preceding signal in the reversed list, even if that
                        // signal matched no bar; the first signal uses 0.
                        if (nIndex - 1 >= 0)
                        {
                            dPrevVal = lstDataSource[nIndex - 1].mSigParam["A02ZJC"];
                        }
                        newBullBearItem.IsEmptyItem = false;
                        newBullBearItem.PreClose = dPrevVal;
                        GetBullBearLine(sig, newBullBearItem, lstZJC, dPrevVal, lstZJCNotZero);
                        // The break skips the loop's own increment, so the matched signal is
                        // consumed here and is not compared again with the next bar.
                        nIndex++;
                        break;
                    }
                    else if (sigDate.Date > item.Date.Date)
                    {
                        newBullBearItem.Value = 0;
                        newBullBearItem.ValueChange = 0;
                        newBullBearItem.IsEmptyItem = true;
                        lstZJC.Add(newBullBearItem);
                        lstZJCNotZero.Add(newBullBearItem);
                        break;
                    }
                }

                // Pushes nIndex past Count once all signals are used; the inner loop already stops
                // at Count, so every later bar adds nothing to either list.
                if (nIndex == lstDataSource.Count)
                {
                    nIndex++;
                }
            }

            // Both lines get copies of the lists, so the lists built here are not shared with the
            // lines.
            group.Lines.Add(new ChartLine
            {
                LineName = string.Empty,
                StockItems = new List<StockItem>(lstZJC),
                Color = "Red",
                LineDrawType = DrawType.BankLifttheSedanback
            });

            group.Lines.Add(new ChartLine
            {
                LineName = $"{"主力成本"}",
                StockItems = new List<StockItem>(lstZJCNotZero),
                Color = "Orange",
                LineDrawType = DrawType.ChartLineDefault
            });

            return group;
        }

        /// <summary>
        /// Classifies one matched signal against the previous signal's A02ZJC, stores the class and
        /// a label on newZdxItem, and appends one item to each list. ListZdx gets newZdxItem with
        /// Value set to A02ZJC. ListZdxNotZero gets a separate item holding only the date and a 0
        /// or 5 flag.
        /// </summary>
        static void GetBullBearLine(BullBearTrendSigParam item, StockItem newZdxItem, List<StockItem> ListZdx, double yesterday, List<StockItem> ListZdxNotZero)
        {
            double A02SIGB = item.mSigParam["A02SIGB"];
            double zjcekB = item.mSigParam["A02ZJCEKB"];
            double A02ZJC = item.mSigParam["A02ZJC"];
            double A11ZJ = item.mSigParam["A11ZJ"];
            double A02ZJCCZLV = item.mSigParam["A02ZJCCZLV"];
            double a03So = item.mSigParam["A03So"];
            string tradepoint = string.Empty;
            int nType = 0;
            // A negative value sets type 0. Every later test needs a positive value, so this label
            // never combines with another.
            if (A02ZJC < 0)
            {
                nType = 0;
                tradepoint = "红海";
            }
            // The rising test and the falling test below are mutually exclusive. An equal or zero
            // value leaves type 0 with an empty label.
            if (A02ZJC > yesterday && A02ZJC > 0)
            {
                nType = 1;
                if (!string.IsNullOrEmpty(tradepoint))
                {
                    tradepoint += "-底部抬高";
                } else
                {
                    tradepoint = "底部抬高";
                }
            }
            // The B test can stack on a rising or falling result, joined by a hyphen. nType keeps
            // the last test that passed. For example, with yesterday 10, A02ZJC 12, A11ZJ 60,
            // A02ZJCCZLV 1 and A02ZJCEKB 2, the type is 2 and the label has two parts. If A02ZJC
            // were 8 instead, the falling test would pass last, so the type would be 3 with a
            // two-part label.
            if (A11ZJ > 50 && A02ZJCCZLV < zjcekB && A02ZJC > 0)
            {
                nType = 2;
                if (!string.IsNullOrEmpty(tradepoint))
                {
                    tradepoint += "-B买入";
                } else
                {
                    tradepoint = "B买入";
                }
            }
            if (A02ZJC < yesterday && A02ZJC > 0)
            {
                nType = 3;
                if (!string.IsNullOrEmpty(tradepoint))
                {
                    tradepoint += "-底部下行";
                }
                else
                {
                    tradepoint = "底部下行";
                }
            }
            newZdxItem.Value = A02ZJC;
            newZdxItem.ExtraData.Add("MarketHints", nType);
            newZdxItem.ExtraData.Add("TradePointDesc", tradepoint);
            ListZdx.Add(newZdxItem);

            StockItem newZdxNotZero = new StockItem()
            {
                Date = newZdxItem.Date
            };

            // Any nonzero A02SIGB, positive or negative, is drawn as a fixed height of 5.
            if (A02SIGB != 0)
            {
                newZdxNotZero.Value = 5;
            }
            else
            {
                newZdxNotZero.Value = 0;
            }

            ListZdxNotZero.Add(newZdxNotZero);
        }

        /// <summary>
        /// Runs four threshold tests that mirror the other overload's tests. Each test sets
        /// newZdxItem's Value to A02ZJC when it passes and to 0 when it fails, then appends the
        /// item to that test's list.
        /// </summary>
        static void GetBullBearLine(BullBearTrendSigParam item, StockItem newZdxItem, List<StockItem> ListZdxRed, List<StockItem> ListZdxOrange, 
           List<StockItem> ListZdxCyan, List<StockItem> ListZdxBlue, double yesterday)
        {
            double A02SIGB = item.mSigParam["A02SIGB"];
            double zjcekB = item.mSigParam["A02ZJCEKB"];
            double A02ZJC = item.mSigParam["A02ZJC"];
            double A11ZJ = item.mSigParam["A11ZJ"];
            double A02ZJCCZLV = item.mSigParam["A02ZJCCZLV"];
            double a03So = item.mSigParam["A03So"];

            if (A02ZJC < 0)
            {
                newZdxItem.Value = A02ZJC;
                ListZdxRed.Add(newZdxItem);
            } else
            {
                newZdxItem.Value = 0;
                ListZdxRed.Add(newZdxItem);
            }

            if (A02ZJC > yesterday && A02ZJC > 0)
            {
                newZdxItem.Value = A02ZJC;
                ListZdxOrange.Add(newZdxItem);
            } else
            {
                newZdxItem.Value = 0;
                ListZdxOrange.Add(newZdxItem);
            }

            // Unlike the other overload, the B test scales A02ZJCCZLV by 0.85 before comparing it
            // with A02ZJCEKB.
            if (A11ZJ > 50 && A02ZJCCZLV*0.85 < zjcekB && A02ZJC > 0)
            {
                newZdxItem.Value = A02ZJC;
                ListZdxCyan.Add(newZdxItem);
            } else
            {
                newZdxItem.Value = 0;
                ListZdxCyan.Add(newZdxItem);
            }

            if (A02ZJC < yesterday && A02ZJC > 0)
            {
                newZdxItem.Value = A02ZJC;
                ListZdxBlue.Add(newZdxItem);
            }
            else
            {
                newZdxItem.Value = 0;
                ListZdxBlue.Add(newZdxItem);
            }
        }

        /// <summary>
        /// Builds a main series from A15Z20 and a second series from A02SO, each with its change
        /// from the previous bar. It also adds a zero baseline and a combined series that is passed
        /// to CalcTradePoint for buy and sell markers.
        /// </summary>
        public static ChartLineGroup CalcORG(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup group = new ChartLineGroup();

            // Starts empty so that a missing key still gives a list. A value of another type gives
            // null here, which the IsNull check below is there to catch.
            List<BullBearTrendSigParam> sigParamList = new List<BullBearTrendSigParam>();
            
            if (data.ContainsKey(IndexDataType.A02ZJC))
            {
                sigParamList = data[IndexDataType.A02ZJC] as List<BullBearTrendSigParam>;
            }

            List<StockItem> itemList = new List<StockItem>();
            // BasicItem takes priority; OriginalOhlc is used only when BasicItem is absent.
            if (data.ContainsKey(IndexDataType.BasicItem))
            {
                itemList = data[IndexDataType.BasicItem] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.OriginalOhlc))
            {
                itemList = data[IndexDataType.OriginalOhlc] as List<StockItem>;
            }

            if (ObjectExtensions.IsNull(sigParamList))
            {
                return group;
            }

            List<StockItem> lstZdx = new List<StockItem>();
            List<StockItem> ListZdxRed = new List<StockItem>();
            List<StockItem> ListZdxOrange = new List<StockItem>();
            List<StockItem> ListZdxCyan = new List<StockItem>();
            List<StockItem> ListZdxBlue = new List<StockItem>();
            List<StockItem> lstZDZD = new List<StockItem>();

            // Reverses into StockItems, using ValueChange only as a carrier for A02SO until the
            // merge splits the two series apart.
            for (int i= sigParamList.Count-1; i >= 0; i--)
            {
                StockItem item = new StockItem();
                item.Date= DateTimeUtil.ConvertFromDate(sigParamList[i].iDate.ToString());
                item.Value = sigParamList[i].mSigParam["A15Z20"];
                item.ValueChange = sigParamList[i].mSigParam["A02SO"];
                lstZDZD.Add(item);
            }

            double dPrevZjc = 0;
            double dPrevSo = 0;
            int j = 0;
            DateTime dtTemp;
            for (int k = 0; k < itemList.Count; k++)
            {
                StockItem item = itemList[k];

                StockItem newZdxItem = new StockItem();
                StockItem newZdxItemSo = new StockItem();
                StockItem newZdxItemNotZero = new StockItem();

                // Every output item takes the bar's date, including bars with no matching signal.
                dtTemp = newZdxItem.Date = newZdxItemSo.Date = item.Date;
                newZdxItemNotZero.Date = dtTemp;

                for(; j < lstZDZD.Count; j++)
                {
                    dtTemp = lstZDZD[j].Date;
                    if (dtTemp.Date == item.Date.Date)
                    {
                        newZdxItem.Value = lstZDZD[j].Value;
                        // The change is measured against the previous bar's emitted value,
                        // including zeros. For example, a previous value of 3 and a current value
                        // of 5 give a change of 2.
                        newZdxItem.ValueChange = newZdxItem.Value - dPrevZjc;
                        newZdxItemSo.Value = lstZDZD[j].ValueChange;
                        newZdxItemSo.ValueChange = newZdxItemSo.Value - dPrevSo;
                        j++;
                        break;
                    }
                    else if(lstZDZD[j].Date.Date > item.Date.Date)
                    {
                        newZdxItem.Value = 0;
                        newZdxItem.ValueChange = newZdxItem.Value - dPrevZjc;
                        newZdxItemSo.Value = 0;
                        newZdxItemSo.ValueChange = newZdxItemSo.Value - dPrevSo;
                        break;
                    }
                }

                // j reaches Count on the bar that used or skipped the last signal, and that bar
                // keeps whatever the inner loop set. The bump to Count + 1 sends every later bar
                // into the branch below.
                if (j == lstZDZD.Count)
                {
                    j++;
                }
                else if(j > lstZDZD.Count)
                {
                    newZdxItem.Value = 0;
                    newZdxItem.ValueChange = newZdxItem.Value - dPrevZjc;
                    newZdxItemSo.Value = 0;
                    newZdxItemSo.ValueChange = newZdxItemSo.Value - dPrevSo;
                }

                // The baseline series is always zero and is drawn as a reference line.
                newZdxItemNotZero.Value = 0;

                // Updated after every bar, so gap bars reset the baseline to 0 for the next
                // change.
                dPrevZjc = newZdxItem.Value;
                dPrevSo = newZdxItemSo.Value;
                
                ListZdxRed.Add(newZdxItem);
                ListZdxOrange.Add(newZdxItemSo);
                ListZdxCyan.Add(newZdxItemNotZero);

                // Packs the main value into Value and the A02SO value into ValueChange, giving
                // CalcTradePoint both series per bar.
                lstZdx.Add(new StockItem
                {
                    Date = item.Date,
                    Value = newZdxItem.Value,
                    ValueChange = newZdxItemSo.Value
                });
            }

            group.Lines.Add(new ChartLine
            {
                LineName = "中短线主力",
                StockItems = ListZdxRed,
                Color = "LightSeaGreen",
                LineDrawType = DrawType.ChartLineDefault,
                TitleVisible = true
            });

            group.Lines.Add(new ChartLine
            {
                LineName = "中短线散户",
                StockItems = ListZdxOrange,
                Color = "MediumSeaGreen",
                LineDrawType = DrawType.ChartLineDefault,
                TitleVisible = true
            });


            group.Lines.Add(new ChartLine
            {
                LineName = "中短线基准",
                StockItems = ListZdxCyan,
                Color = "LightSteelBlue",
                LineDrawType = DrawType.BASEDRAWING,
                TitleVisible = false
            });

            // An empty bar list adds no trade-point line.
            if (lstZdx.Count > 0)
            {
                DefaultAlgorithm.CalcTradePoint(lstZdx);
                group.Lines.Add(new ChartLine
                {
                    LineName = "短线指标一",
                    StockItems = lstZdx,
                    Color = "SeaGreen",
                    IsNeedDown = false,
                    LineDrawType = DrawType.SENDPOINT,
                    TitleVisible = false,
                    TradePointType = TradePoint.BuySale
                });
            }

            return group;
        }

        /// <summary>
        /// Uses the same merge as CalcORG, but measures the main series' change by absolute value.
        /// It draws only the main series, the zero baseline, and the trade-point line. The A02SO
        /// series reaches the chart only through the combined items.
        /// </summary>
        public static ChartLineGroup CalcYZDX(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup group = new ChartLineGroup();

            List<BullBearTrendSigParam> sigParamList = new List<BullBearTrendSigParam>();
            if (data.ContainsKey(IndexDataType.A02ZJC))
            {
                sigParamList = data[IndexDataType.A02ZJC] as List<BullBearTrendSigParam>;
            }

            List<StockItem> itemList = new List<StockItem>();
            if (data.ContainsKey(IndexDataType.BasicItem))
            {
                itemList = data[IndexDataType.BasicItem] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.OriginalOhlc))
            {
                itemList = data[IndexDataType.OriginalOhlc] as List<StockItem>;
            }

            if (ObjectExtensions.IsNull(sigParamList))
            {
                return group;
            }

            List<StockItem> lstZdx = new List<StockItem>();
            List<StockItem> ListZdxRed = new List<StockItem>();
            List<StockItem> ListZdxOrange = new List<StockItem>();
            List<StockItem> lstZDZD = new List<StockItem>();

            for (int i = sigParamList.Count - 1; i >= 0; i--)
            {
                StockItem item = new StockItem();
                item.Date = DateTimeUtil.ConvertFromDate(sigParamList[i].iDate.ToString());
                item.Value = sigParamList[i].mSigParam["A15Z20"];
                item.ValueChange = sigParamList[i].mSigParam["A02SO"];
                lstZDZD.Add(item);
            }

            double dPrevZjc = 0;
            double dPrevSo = 0;
            int j = 0;
            DateTime dtTemp;
            for (int k = 0; k < itemList.Count; k++)
            {
                StockItem item = itemList[k];

                StockItem newZdxItem = new StockItem();
                StockItem newZdxItemSo = new StockItem();
                StockItem newZdxItemNotZero = new StockItem();

                dtTemp = newZdxItem.Date = newZdxItemSo.Date = item.Date;
                newZdxItemNotZero.Date = dtTemp;

                for (; j < lstZDZD.Count; j++)
                {
                    dtTemp = lstZDZD[j].Date;
                    if (dtTemp.Date == item.Date.Date)
                    {
                        newZdxItem.Value = lstZDZD[j].Value;
                        // The change compares the absolute value with the previous absolute value.
                        // For example, a previous value of -4 stores 4, so a current value of 3
                        // gives a change of -1.
                        newZdxItem.ValueChange = Math.Abs(newZdxItem.Value) - dPrevZjc;
                        newZdxItemSo.Value = lstZDZD[j].ValueChange;
                        newZdxItemSo.ValueChange = newZdxItemSo.Value - dPrevSo;
                        j++;
                        break;
                    }
                    else if (lstZDZD[j].Date.Date > item.Date.Date)
                    {
                        newZdxItem.Value = 0;
                        newZdxItem.ValueChange = Math.Abs(newZdxItem.Value) - dPrevZjc;
                        newZdxItemSo.Value = 0;
                        newZdxItemSo.ValueChange = newZdxItemSo.Value - dPrevSo;
                        break;
                    }
                }

                if (j == lstZDZD.Count)
                {
                    j++;
                }
                else if (j > lstZDZD.Count)
                {
                    newZdxItem.Value = 0;
                    newZdxItem.ValueChange = Math.Abs(newZdxItem.Value) - dPrevZjc;
                    newZdxItemSo.Value = 0;
                    newZdxItemSo.ValueChange = newZdxItemSo.Value - dPrevSo;
                }

                newZdxItemNotZero.Value = 0;

                // Stores the absolute value so that every change in this method compares
                // magnitudes.
                dPrevZjc = Math.Abs(newZdxItem.Value);
                dPrevSo = newZdxItemSo.Value;

                ListZdxRed.Add(newZdxItem);
                // The list named for orange actually collects the zero baseline items.
                ListZdxOrange.Add(newZdxItemNotZero);

                lstZdx.Add(new StockItem
                {
                    Date = item.Date,
                    Value = newZdxItem.Value,
                    ValueChange = newZdxItemSo.Value
                });
            }

            // The main series is drawn with LICHAT here, whereas CalcORG draws it as a default
            // line.
            group.Lines.Add(new ChartLine
            {
                LineName = "中短线主力",
                StockItems = ListZdxRed,
                Color = "LightSeaGreen",
                LineDrawType = DrawType.LICHAT,
                TitleVisible = true
            });

            group.Lines.Add(new ChartLine
            {
                LineName = "中短线基准",
                StockItems = ListZdxOrange,
                Color = "LightSteelBlue",
                LineDrawType = DrawType.BASEDRAWING,
                TitleVisible = false
            });

            if (lstZdx.Count > 0)
            {
                DefaultAlgorithm.CalcTradePoint(lstZdx);
                group.Lines.Add(new ChartLine
                {
                    LineName = "短线指标一",
                    StockItems = lstZdx,
                    Color = "SeaGreen",
                    IsNeedDown = false,
                    LineDrawType = DrawType.SENDPOINT,
                    TitleVisible = false,
                    TradePointType = TradePoint.BuySale
                });
            }

            return group;
        }
    }
}
