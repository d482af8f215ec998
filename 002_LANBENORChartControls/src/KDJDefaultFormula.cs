/*
 * Builds the KDJ stochastic indicator lines (K, D and J) for charting from price bars held in a
 * data dictionary. Calc reads daily or minute bars and optional parameters. For each bar it takes
 * the highest high and lowest low of the last N bars from CalcMinByDay or CalcMin, turns the close
 * into a raw stochastic value, and smooths that into K and D, with J = 3K − 2D. When the index
 * period is daily K-line, Calc also emits a marker line that flags K/D crossovers. CalcOptimal
 * runs the same recurrence on daily bars, taking N, M1 and M2 from a cloud parameter object.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// KDJ默认公式
    /// </summary>
    public class KDJDefaultFormula
    {
        public const string CodeOtName = "KDJ_OT";
        /// <summary>
        /// KDJ默认公式计算
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();

            int i = 0;
            StockItem k_Data = null;
            StockItem d_Data = null;
            StockItem j_Data = null;

            double preK = 0;
            double preD = 0;
            double preJ = 0;

            IndexDataType dataType = default(IndexDataType);
            List<StockItem> datas = new List<StockItem>();
            // Daily bars take precedence, so when both StockItemDays and StockItemMins are present
            // only the daily list is used. With neither key, datas stays an empty list and the
            // method returns three lines with no items.
            if (data.ContainsKey(IndexDataType.StockItemDays))
            {
                datas = data[IndexDataType.StockItemDays] as List<StockItem>;
                dataType = IndexDataType.StockItemDays;
            }
            else if (data.ContainsKey(IndexDataType.StockItemMins))
            {
                datas = data[IndexDataType.StockItemMins] as List<StockItem>;
                dataType = IndexDataType.StockItemMins;
            }

            // A null or empty parameter list is replaced by a copy of indexInfo.Params. If
            // indexInfo or its Params is null, param stays empty and the defaults below apply.
            if (param == null || !param.IsNotNullAndEmpty()) //使用默认参数
            {
                param = new List<IndexParam>();
                indexInfo?.Params?.ForEach(p =>
                {
                    param.Add(p);
                });
            }

            // The defaults are N=9, M1=3 and M2=3. Despite their names, kValue holds N (the window
            // length), dValue holds M1 (the K smoothing factor) and jValue holds M2 (the D
            // smoothing factor).
            double kValue = 9;
            double dValue = 3;
            double jValue = 3;

            string kLineColor = "#56A4FD";
            string dLineColor = "#F9BD64";
            string jLineColor = "#EC10B1";

            if (param != null && param.IsNotNullAndEmpty())
            {
                foreach (var p in param)
                {
                    // Names are matched case-insensitively, and a later entry with the same name
                    // overwrites an earlier one. A Value of 0 falls back to DefaultValue, and an
                    // empty Color keeps the default colour.
                    if (p.Name.ToUpper().Equals("N"))
                    {
                        kValue = p.Value == 0 ? p.DefaultValue : p.Value;
                        if (!string.IsNullOrEmpty(p.Color))
                        {
                            kLineColor = p.Color;
                        }
                    }
                    else if (p.Name.ToUpper().Equals("M1"))
                    {
                        dValue = p.Value == 0 ? p.DefaultValue : p.Value;
                        if (!string.IsNullOrEmpty(p.Color))
                        {
                            dLineColor = p.Color;
                        }
                    }
                    else if (p.Name.ToUpper().Equals("M2"))
                    {
                        jValue = p.Value == 0 ? p.DefaultValue : p.Value;
                        if (!string.IsNullOrEmpty(p.Color))
                        {
                            jLineColor = p.Color;
                        }
                    }
                }
            }

            // With the defaults this gives "9 3 3".
            result.Cycle = $"{kValue} {dValue} {jValue}";

            List<StockItem> kDatas = new List<StockItem>(datas.Count);
            List<StockItem> dDatas = new List<StockItem>(datas.Count);
            List<StockItem> jDatas = new List<StockItem>(datas.Count);

            // This list is filled only for daily-period indexes, and then with one item per bar,
            // so optimalDatas[i - 1] below is always the previous bar's marker.
            List<StockItem> optimalDatas = new List<StockItem>();

            for (i = 0; i < datas.Count; i++)
            {
                var ditem = datas[i];
                k_Data = new StockItem();
                d_Data = new StockItem();
                j_Data = new StockItem();

                double preNineMax = 0; //前九天最高
                double preNineMin = 0; //前九天最低

                // Both helpers take the 1-based position of the current bar. N is truncated to
                // int, so 9.7 becomes 9.
                if (dataType == IndexDataType.StockItemDays) //日K数据
                {
                    CalcMinByDay(i + 1, (int)kValue, datas, out preNineMax, out preNineMin);
                }
                else if (dataType == IndexDataType.StockItemMins) //分钟数据
                {
                    CalcMin(i + 1, (int)kValue, datas, out preNineMax, out preNineMin);
                }

                k_Data.Date = d_Data.Date = j_Data.Date = ditem.Date;

                double RSV = 0;

                // RSV = (close − lowest low) / (highest high − lowest low) × 100. A flat window
                // gives 0 instead of dividing by zero. For example, low 10, high 20 and close 18
                // give 80.
                RSV = ((preNineMax - preNineMin) == 0 ? 0 : ((datas[i].Close - preNineMin) / (preNineMax - preNineMin) * 100)); //未成熟随机值
                // The first bar has no previous K or D, so the products with zero reduce this to K
                // = RSV and D = K, which makes J equal K as well.
                if (i == 0)
                {
                    preK = ((RSV + (dValue - 1) * 0) / 1);
                    preD = ((preK + (jValue - 1) * 0) / 1);
                    preJ = 3 * preK - 2 * preD;

                    k_Data.Value = preK;
                    d_Data.Value = preD;
                    j_Data.Value = preJ;

                    k_Data.ValueChange = d_Data.ValueChange = j_Data.ValueChange = 0;
                }
                else
                {
                    // This is weighted smoothing: K = (RSV + (M1−1)·prevK)/M1 and D = (K +
                    // (M2−1)·prevD)/M2. For example, with M1=M2=3, prevK=50 and RSV=80, K=60. Then
                    // prevD=40 gives D≈46.67, and J = 3·60 − 2·46.67 ≈ 86.67.
                    preK = (RSV + (dValue - 1) * preK) / dValue;
                    preD = (preK + (jValue - 1) * preD) / jValue;
                    preJ = 3 * preK - 2 * preD;

                    k_Data.Value = preK;
                    d_Data.Value = preD;
                    j_Data.Value = preJ;

                    // ValueChange is the step from the previous bar in the same line. Entry i-1 is
                    // that bar because every iteration appends exactly one item to each list.
                    k_Data.ValueChange = preK - kDatas[i - 1].Value;
                    d_Data.ValueChange = preD - dDatas[i - 1].Value;
                    j_Data.ValueChange = preJ - jDatas[i - 1].Value;
                }

                kDatas.Add(k_Data);

                dDatas.Add(d_Data);

                jDatas.Add(j_Data);


                if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.DAY_K)
                {
                    // The marker item stores K in Value and D in ValueChange, so the next bar can
                    // compare against the previous K/D pair.
                    StockItem optiomal = new StockItem();
                    optiomal.Value = k_Data.Value;
                    optiomal.ValueChange = d_Data.Value;
                    optiomal.Date = k_Data.Date;

                    // IsRaise is true on a golden cross, where K goes from at-or-below D to above
                    // it while D is under 20. It is false on a death cross, where K goes from
                    // at-or-above D to below it while D is over 50. Otherwise it is null, and the
                    // first bar is always null.
                    if (i == 0)
                    {
                        optiomal.IsRaise = null;
                    }
                    //金叉看多
                    else if (k_Data.Value > d_Data.Value && d_Data.Value < 20 && optimalDatas[i - 1].Value <= optimalDatas[i - 1].ValueChange && optiomal.Value > optiomal.ValueChange)
                    {
                        optiomal.IsRaise = true;
                    }
                    //死叉看空
                    else if (k_Data.Value < d_Data.Value && d_Data.Value > 50 && optimalDatas[i - 1].Value >= optimalDatas[i - 1].ValueChange && optiomal.Value < optiomal.ValueChange)
                    {
                        optiomal.IsRaise = false;
                    }
                    else
                    {
                        optiomal.IsRaise = null;
                    }

                    optimalDatas.Add(optiomal);
                }
            }


            // Lines are added in the fixed order K, D, J, and the marker line, when present, comes
            // fourth.
            result.Lines.Add(new ChartLine() { LineName = "K", StockItems = kDatas, Color = kLineColor });
            result.Lines.Add(new ChartLine() { LineName = "D", StockItems = dDatas, Color = dLineColor });
            result.Lines.Add(new ChartLine() { LineName = "J", StockItems = jDatas, Color = jLineColor });

            if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.DAY_K && optimalDatas.Count > 0)
            {
                result.Lines.Add(new ChartLine() { LineName = "精选标记", StockItems = optimalDatas, Color = "#FF6666", LineDrawType = DrawType.InfoColorJianTou, TitleVisible = false, TradePointType = TradePoint.None });
            }
            return result;
        }

        /// <summary>
        /// 计算前NineDays天最低和最高
        /// </summary>
        /// <param name="currentIndex">当前天数（包括当前天）在数据源中的位置，如当前天是数据源中的第6个数据就应该传6）</param>
        /// <param name="days">计算几天就传几</param>
        /// <param name="stockItems">数据源</param>
        /// <param name="preNineMax">输出参数，前N天的最高</param>
        /// <param name="preNineMin">输出参数，前N天的最低</param>
        private static void CalcMin(int currentIndex, int days, List<StockItem> stockItems, out double preNineMax, out double preNineMin)
        {
            // A null or empty source gives 0 for both outputs, which makes the caller's RSV 0.
            if (stockItems == null || stockItems.Count <= 0)
            {
                preNineMax = 0;
                preNineMin = 0;
                return;
            }

            // The window covers 0-based indexes from currentIndex−days to currentIndex−1, clamped
            // at 0. For example, currentIndex 12 with days 9 covers indexes 3 to 11, while
            // currentIndex 5 covers 0 to 4, fewer than N bars.
            int preNineIndex = (currentIndex - days) < 0 ? 0 : (currentIndex - days);

            List<StockItem> nineData = new List<StockItem>();
            for (int j = preNineIndex; j < currentIndex; j++)
            {
                nineData.Add(stockItems[j]);
            }

            // The window is empty only when days is 0 or negative, and then both outputs are 0.
            if (nineData.Count > 0)
            {
                // The highest value comes from each bar's High and the lowest from its Low, not
                // from the close.
                preNineMax = (nineData.Select(n => n.High).Max());
                preNineMin = (nineData.Select(n => n.Low).Min());
            }
            else
            {
                preNineMax = 0;
                preNineMin = 0;
            }
        }

        /// <summary>
        /// Computes the same window and the same High maximum and Low minimum as CalcMin. Calc
        /// calls this one for daily data and CalcMin for minute data.
        /// </summary>
        private static void CalcMinByDay(int currentIndex, int days, List<StockItem> stockItems, out double preNineMax, out double preNineMin)
        {
            if (stockItems == null || stockItems.Count <= 0)
            {
                preNineMax = 0;
                preNineMin = 0;
                return;
            }

            int preNineIndex = (currentIndex - days) < 0 ? 0 : (currentIndex - days);

            List<StockItem> nineData = new List<StockItem>();
            for (int j = preNineIndex; j < currentIndex; j++)
            {
                nineData.Add(stockItems[j]);
            }

            if (nineData.Count > 0)
            {
                preNineMax = (nineData.Select(n => n.High).Max());
                preNineMin = (nineData.Select(n => n.Low).Min());
            }
            else
            {
                preNineMax = 0;
                preNineMin = 0;
            }
        }


        /// <summary>
        /// 按云端下发的参数计算KDJ
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ChartLineGroup CalcOptimal(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();

            // This requires both daily bars and a cloud parameter entry; minute data is never used
            // here. A missing entry returns a group with no lines.
            if (!data.ContainsKey(IndexDataType.StockItemDays) || !data.ContainsKey(IndexDataType.StockCloudParam)) return result;

            var datas = data[IndexDataType.StockItemDays] as List<StockItem>;
            var cloudParam = data[IndexDataType.StockCloudParam] as StockCloudParamKDJ;

            // A failed cast to List<StockItem> or StockCloudParamKDJ also ends in a group with no
            // lines.
            if (datas == null || datas.Count <= 0 || cloudParam == null)
            {
                return result;
            }



            string kLineColor = "#56A4FD";
            string dLineColor = "#F9BD64";
            string jLineColor = "#EC10B1";

            // dN is the window length, and dM1 and dM2 are the K and D smoothing factors. Calc's
            // defaults and IndexParam handling do not apply here, and neither param nor indexInfo
            // is read.
            var kValue = cloudParam.dN;
            var dValue = cloudParam.dM1;
            var jValue = cloudParam.dM2;

            // Cycle is left blank instead of holding the "N M1 M2" text that Calc produces.
            result.Cycle = string.Empty;

            List<StockItem> kDatas = new List<StockItem>(datas.Count);
            List<StockItem> dDatas = new List<StockItem>(datas.Count);
            List<StockItem> jDatas = new List<StockItem>(datas.Count);

            double preNineMax = 0; //前N天的最高
            double preNineMin = 0; //前N天的最低

            var preK = 0d;
            var preD = 0d;
            var preJ = 0d;
            for (int i = 0; i < datas.Count; i++)
            {
                var ditem = datas[i];
                StockItem quickKDJK = new StockItem();
                StockItem quickKDJD = new StockItem();
                StockItem quickKDJJ = new StockItem();

                // The window always comes from CalcMin, with dN truncated to int.
                CalcMin(i + 1, (int)kValue, datas, out preNineMax, out preNineMin);

                quickKDJK.Date = quickKDJD.Date = quickKDJJ.Date = ditem.Date;

                double preRun = 0;

                preRun = ((preNineMax - preNineMin) == 0 ? 0 : ((datas[i].Close - preNineMin) / (preNineMax - preNineMin) * 100));
                // This uses the same seeding and recurrence as Calc: K = RSV and D = K on the
                // first bar, then weighted smoothing by dM1 and dM2.
                if (i == 0)
                {
                    preK = ((preRun + (dValue - 1) * 0) / 1);
                    preD = ((preK + (jValue - 1) * 0) / 1);
                    preJ = 3 * preK - 2 * preD;

                    quickKDJK.Value = preK;
                    quickKDJD.Value = preD;
                    quickKDJJ.Value = preJ;

                    quickKDJK.ValueChange = quickKDJD.ValueChange = quickKDJJ.ValueChange = 0;
                }
                else
                {
                    preK = (preRun + (dValue - 1) * preK) / dValue;
                    preD = (preK + (jValue - 1) * preD) / jValue;
                    preJ = 3 * preK - 2 * preD;

                    quickKDJK.Value = preK;
                    quickKDJD.Value = preD;
                    quickKDJJ.Value = preJ;

                    quickKDJK.ValueChange = preK - kDatas[i - 1].Value;
                    quickKDJD.ValueChange = preD - dDatas[i - 1].Value;
                    quickKDJJ.ValueChange = preJ - jDatas[i - 1].Value;
                }


                kDatas.Add(quickKDJK);
                dDatas.Add(quickKDJD);
                jDatas.Add(quickKDJJ);
            }

            // Only K, D and J are produced here, with no crossover marker line.
            result.Lines.Add(new ChartLine() { LineName = "K", StockItems = kDatas, Color = kLineColor });
            result.Lines.Add(new ChartLine() { LineName = "D", StockItems = dDatas, Color = dLineColor });
            result.Lines.Add(new ChartLine() { LineName = "J", StockItems = jDatas, Color = jLineColor });

            return result;
        }
    }





}
