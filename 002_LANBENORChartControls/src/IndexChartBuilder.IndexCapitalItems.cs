/*
 * Turns a list of per-time capital-flow rows into chart series for one named index. FillItems
 * compares index.IndexName with a fixed set of names and runs at most one matching branch,
 * returning right after it. Most branches build running totals: each point adds the current row to
 * the sums of all earlier rows, and ValueChange is the difference from the previous point in the
 * same output list. Every branch writes to idx; some also fill amt and bd. Only the first branch
 * reads money, and only the average-price branch reads data. The output lists are appended to and
 * never cleared, and the index-based ValueChange lookups assume they start empty.
 */
using LANBENOR.FormulaEngine;
using LANBENOR.FormulaEngine.Interface;
using LANBENOR.FormulaEngine.Variables;
using LANBENOR.Model;
using LANBENOR.Utility.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed partial class IndexChartBuilder
{
    /// <summary>
    /// Each branch adds one point per element of capital to each list it fills, so position i in an
    /// output list matches capital[i] only if that list was empty on entry. If the name matches no
    /// branch, nothing is added. The running totals are rebuilt each step with Take(i), so the work
    /// grows with the square of capital.Count. Each Date comes from DateAtMinuteOfDay with the
    /// row's lTime cast to int.
    /// </summary>
    private static void FillItems(IndexInfo index, List<CapitalAllDDZDesc> capital, DateTime time, float money, List<StockItem> idx, List<StockItem> amt, List<StockItem> bd, List<StockItem> data)
    {
        //主力资金净额
        if (index.IndexName == "主力资金净额")
        {
            // Builds a running net super+big volume (ZD and BD, inflow minus outflow) divided by
            // money * 100. Example: row 0 has in 500 and out 300, and money is 2, so the value is
            // 200 / 200 = 1. Row 1 has in 400 and out 100, so the value is (400 + 500 - 100 - 300)
            // / 200 = 2.5, with ValueChange 1.5.
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    StockItem item = new StockItem()
                    {
                        Date = DateAtMinuteOfDay(time, (int)capital[i].lTime),
                        ValueChange = 0
                    };
                    // Guards the division: a zero or negative money gives 0 instead of dividing by
                    // it.
                    if (money * 100f <= 0)
                        item.Value = 0;
                    else
                        item.Value = (capital[i].lSuperInZDVol + capital[i].lBigInZDVol + capital[i].lSuperInBDVol + capital[i].lBigInBDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol - capital[i].lSuperOutBDVol - capital[i].lBigOutBDVol) / (money * 100f);
                    idx.Add(item);
                }
                else
                {
                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    if (money * 100f <= 0)
                    {
                        item.Value = 0;
                    }
                    else
                    {
                        // temp holds every row before i, so preOutZDVol and preInZDVol are the
                        // running totals up to the previous point.
                        List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                        double preOutZDVol = temp.Sum(t => t.lSuperOutZDVol) + temp.Sum(t => t.lBigOutZDVol) + temp.Sum(t => t.lSuperOutBDVol) + temp.Sum(t => t.lBigOutBDVol);
                        double preInZDVol = temp.Sum(t => t.lSuperInZDVol) + temp.Sum(t => t.lBigInZDVol) + temp.Sum(t => t.lSuperInBDVol) + temp.Sum(t => t.lBigInBDVol);
                        item.Value = (capital[i].lSuperInZDVol + capital[i].lBigInZDVol + capital[i].lSuperInBDVol + capital[i].lBigInBDVol + preInZDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol - capital[i].lSuperOutBDVol - capital[i].lBigOutBDVol - preOutZDVol) / (money * 100f);
                    }
                    // idx[i - 1] is the point added in the previous iteration, because this loop
                    // appends exactly one point per row.
                    item.ValueChange = item.Value - idx[i - 1].Value;
                    idx.Add(item);
                }
            }
            return;
        }
        //主力资金净额（累计）
        if (index.IndexName == "主力资金净额（累计）")
        {
            // Same running-net shape as the branch above, but it uses the f...Amt amount fields
            // and applies no scaling or divisor, so the money guard is not needed here.
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    StockItem item = new StockItem()
                    {
                        Date = DateAtMinuteOfDay(time, (int)capital[i].lTime),
                        Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + capital[i].fSuperInBDAmt + capital[i].fBigInBDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - capital[i].fSuperOutBDAmt - capital[i].fBigOutBDAmt),
                        ValueChange = 0
                    };
                    idx.Add(item);
                }
                else
                {
                    // Sums all earlier rows so the value below is cumulative from capital[0]
                    // through capital[i].
                    List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    double preOutZDAmt = temp.Sum(t => t.fSuperOutZDAmt) + temp.Sum(t => t.fBigOutZDAmt) + temp.Sum(t => t.fSuperOutBDAmt) + temp.Sum(t => t.fBigOutBDAmt);
                    double preInZDAmt = temp.Sum(t => t.fSuperInZDAmt) + temp.Sum(t => t.fBigInZDAmt) + temp.Sum(t => t.fSuperInBDAmt) + temp.Sum(t => t.fBigInBDAmt);
                    item.Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + capital[i].fSuperInBDAmt + capital[i].fBigInBDAmt + preInZDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - capital[i].fSuperOutBDAmt - capital[i].fBigOutBDAmt - preOutZDAmt);
                    item.ValueChange = item.Value - idx[i - 1].Value;
                    idx.Add(item);
                }
            }
            return;
        }
        // The name to match comes from StringTable.ze with this key. The branch produces a running
        // percentage: super+big outflow trade counts minus inflow trade counts, divided by the
        // total trade count of all size classes (super, big, mid, small, both ZD and BD).
        if (index.IndexName == StringTable.ze(-1454825685))
        {
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    // The denominator for the first row includes the mid and small counts, while
                    // the numerator uses only super and big.
                    double totalNum = capital[i].lSuperOutZDTradNum + capital[i].lBigOutZDTradNum + capital[i].lSuperOutBDTradNum + capital[i].lBigOutBDTradNum + capital[i].lSuperInZDTradNum + capital[i].lBigInZDTradNum + capital[i].lSuperInBDTradNum + capital[i].lBigInBDTradNum;
                    totalNum += capital[i].lMidInZDTradNum + capital[i].lMidOutZDTradNum + capital[i].lSmallInZDTradNum + capital[i].lSmallOutZDTradNum;
                    totalNum += capital[i].lMidInBDTradNum + capital[i].lMidOutBDTradNum + capital[i].lSmallInBDTradNum + capital[i].lSmallOutBDTradNum;
                    // Returns 0 when no trades have been counted, so there is no division by zero.
                    if (totalNum == 0)
                        item.Value = 0;
                    else
                        item.Value = (capital[i].lSuperOutZDTradNum + capital[i].lBigOutZDTradNum + capital[i].lSuperOutBDTradNum + capital[i].lBigOutBDTradNum - capital[i].lSuperInZDTradNum - capital[i].lBigInZDTradNum - capital[i].lSuperInBDTradNum - capital[i].lBigInBDTradNum) / totalNum * 100;
                    item.ValueChange = 0;
                    idx.Add(item);
                }
                else
                {
                    List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                    double preInNum = temp.Sum(t => t.lSuperInZDTradNum) + temp.Sum(t => t.lBigInZDTradNum) + temp.Sum(t => t.lSuperInBDTradNum) + temp.Sum(t => t.lBigInBDTradNum);
                    double preOutNum = temp.Sum(t => t.lSuperOutZDTradNum) + temp.Sum(t => t.lBigOutZDTradNum) + temp.Sum(t => t.lSuperOutBDTradNum) + temp.Sum(t => t.lBigOutBDTradNum);
                    double curInNum = capital[i].lSuperInZDTradNum + capital[i].lBigInZDTradNum + capital[i].lSuperInBDTradNum + capital[i].lBigInBDTradNum;
                    double curOutNum = capital[i].lSuperOutZDTradNum + capital[i].lBigOutZDTradNum + capital[i].lSuperOutBDTradNum + capital[i].lBigOutBDTradNum;
                    // totalNum first holds the running super+big counts; otherNum then adds the
                    // running mid+small counts. Example: outflow 30, inflow 10, others 60 gives
                    // total 100 and value (30 - 10) / 100 * 100 = 20.
                    double totalNum = curOutNum + preOutNum + curInNum + preInNum;
                    double otherNum = temp.Sum(t => t.lMidInZDTradNum) + temp.Sum(t => t.lMidOutZDTradNum) + temp.Sum(t => t.lSmallInZDTradNum) + temp.Sum(t => t.lSmallOutZDTradNum);
                    otherNum += temp.Sum(t => t.lMidInBDTradNum) + temp.Sum(t => t.lMidOutBDTradNum) + temp.Sum(t => t.lSmallInBDTradNum) + temp.Sum(t => t.lSmallOutBDTradNum);
                    otherNum += capital[i].lMidInZDTradNum + capital[i].lMidOutZDTradNum + capital[i].lSmallInZDTradNum + capital[i].lSmallOutZDTradNum;
                    otherNum += capital[i].lMidInBDTradNum + capital[i].lMidOutBDTradNum + capital[i].lSmallInBDTradNum + capital[i].lSmallOutBDTradNum;
                    totalNum += otherNum;

                    StockItem item = new StockItem()
                    {
                        Date = DateAtMinuteOfDay(time, (int)capital[i].lTime),
                        Value = totalNum == 0 ? 0 : (curOutNum + preOutNum - curInNum - preInNum) / totalNum * 100
                    };
                    item.ValueChange = item.Value - idx[i - 1].Value;
                    idx.Add(item);
                }
            }
            return;
        }
        //大单资金净流入
        if (index.IndexName == "大单资金净流入")
        {
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    StockItem item = new StockItem()
                    {
                        Date = DateAtMinuteOfDay(time, (int)capital[i].lTime),
                        Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt) / 100000000d,
                        ValueChange = 0
                    };
                    idx.Add(item);

                    // Row 0 of amt uses the same ZD+BD net formula as later rows, so the first
                    // point keeps its ValueChange of 0.
                    StockItem item1 = new StockItem()
                    {
                        Date = DateAtMinuteOfDay(time, (int)capital[i].lTime),
                        Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + capital[i].fSuperInBDAmt + capital[i].fBigInBDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - capital[i].fSuperOutBDAmt - capital[i].fBigOutBDAmt) / 100000000d,
                        ValueChange = 0
                    };
                    amt.Add(item1);
                }
                else
                {
                    List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                    // These ZD-only prefix sums feed idx. The BD-inclusive sums below are kept
                    // separately for amt.
                    double preOutZDAmt = temp.Sum(t => t.fSuperOutZDAmt) + temp.Sum(t => t.fBigOutZDAmt);
                    double preInZDAmt = temp.Sum(t => t.fSuperInZDAmt) + temp.Sum(t => t.fBigInZDAmt);
                    StockItem item = new StockItem()
                    {
                        Date = DateAtMinuteOfDay(time, (int)capital[i].lTime),
                        Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + preInZDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - preOutZDAmt) / 100000000
                    };
                    item.ValueChange = item.Value - idx[i - 1].Value;
                    idx.Add(item);

                    StockItem item1 = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    double preBDOutZDAmt = temp.Sum(t => t.fSuperOutZDAmt) + temp.Sum(t => t.fBigOutZDAmt) + temp.Sum(t => t.fSuperOutBDAmt) + temp.Sum(t => t.fBigOutBDAmt);
                    double preBDInZDAmt = temp.Sum(t => t.fSuperInZDAmt) + temp.Sum(t => t.fBigInZDAmt) + temp.Sum(t => t.fSuperInBDAmt) + temp.Sum(t => t.fBigInBDAmt);
                    item1.Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + capital[i].fSuperInBDAmt + capital[i].fBigInBDAmt + preBDInZDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - capital[i].fSuperOutBDAmt - capital[i].fBigOutBDAmt - preBDOutZDAmt) / 100000000;
                    // amt[i - 1] is the amt point from the previous row, so each series gets its
                    // ValueChange from its own list.
                    item1.ValueChange = item1.Value - amt[i - 1].Value;
                    amt.Add(item1);
                }
            }
            return;
        }
        //主力买入与卖出差值
        if (index.IndexName.ToUpper() == "主力买入与卖出差值" || index.IndexName.ToUpper() == "BF1")
        {
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    if (index.IndexName.ToUpper() == "主力买入与卖出差值")
                    {
                        // The cast to double comes before the division, so the first point keeps
                        // its fraction.
                        item.Value = (double)(capital[i].lSuperInZDVol + capital[i].lBigInZDVol + capital[i].lSuperInBDVol + capital[i].lBigInBDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol - capital[i].lSuperOutBDVol - capital[i].lBigOutBDVol) / 10000;
                    }
                    else
                    {
                        item.Value = (double)(capital[i].lSuperInZDVol + capital[i].lBigInZDVol + capital[i].lSuperInBDVol + capital[i].lBigInBDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol - capital[i].lSuperOutBDVol - capital[i].lBigOutBDVol) / 100000000;
                    }
                    item.ValueChange = 0;
                    idx.Add(item);
                }
                else
                {
                    // The prefix totals cover all rows before i, and the same net formula as row 0
                    // is then applied to the cumulative volumes.
                    List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                    double preOutZDVol = temp.Sum(t => t.lSuperOutZDVol) + temp.Sum(t => t.lBigOutZDVol) + temp.Sum(t => t.lSuperOutBDVol) + temp.Sum(t => t.lBigOutBDVol);
                    double preInZDVol = temp.Sum(t => t.lSuperInZDVol) + temp.Sum(t => t.lBigInZDVol) + temp.Sum(t => t.lSuperInBDVol) + temp.Sum(t => t.lBigInBDVol);
                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    if (index.IndexName.ToUpper() == "主力买入与卖出差值")
                    {
                        item.Value = (capital[i].lSuperInZDVol + capital[i].lBigInZDVol + capital[i].lSuperInBDVol + capital[i].lBigInBDVol + preInZDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol - capital[i].lSuperOutBDVol - capital[i].lBigOutBDVol - preOutZDVol) / 10000;
                    }
                    else
                    {
                        item.Value = (capital[i].lSuperInZDVol + capital[i].lBigInZDVol + capital[i].lSuperInBDVol + capital[i].lBigInBDVol + preInZDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol - capital[i].lSuperOutBDVol - capital[i].lBigOutBDVol - preOutZDVol) / 100000000;
                    }
                    item.ValueChange = item.Value - idx[i - 1].Value;
                    idx.Add(item);
                }
            }
            return;
        }

        //流入流出比
        if (index.IndexName == "流入流出比")
        {
            // Unlike the other branches, this one is per row and not cumulative, and ValueChange
            // is left unset. The value is the row's net ZD super+big volume divided by 100; the
            // division happens inside the parentheses, before the cast to double.
            for (int i = 0; i < capital.Count; i++)
            {
                StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                item.Value = (double)((capital[i].lSuperInZDVol + capital[i].lBigInZDVol - capital[i].lSuperOutZDVol - capital[i].lBigOutZDVol) / 100);
                idx.Add(item);
            }
            return;
        }
        //成交均价
        if (index.IndexName == "成交均价")
        {
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    double preLVol = capital[i].lSuperInZDVol + capital[i].lBigInZDVol;
                    // With no volume in the first row there is nothing to average, so the point
                    // uses data[i].Close. This requires data to have an element at index 0.
                    if (preLVol == 0)
                        item.Value = data[i].Close;
                    else
                        item.Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt) / preLVol;
                    item.ValueChange = 0;
                    idx.Add(item);
                }
                else
                {
                    List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                    double preLVol = temp.Sum(t => t.lSuperInZDVol) + temp.Sum(t => t.lBigInZDVol);
                    double preAmt = temp.Sum(t => t.fSuperInZDAmt) + temp.Sum(t => t.fBigInZDAmt);
                    double curLVol = capital[i].lSuperInZDVol + capital[i].lBigInZDVol;
                    double curAmt = capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt;
                    double lVol = preLVol + curLVol;

                    StockItem item = new StockItem() { Date = DateAtMinuteOfDay(time, (int)capital[i].lTime) };
                    // While the cumulative volume is still zero, the previous point's value is
                    // carried forward, which makes ValueChange 0.
                    if (lVol == 0)
                        item.Value = idx[i - 1].Value;
                    else
                        item.Value = (preAmt + curAmt) / lVol;
                    item.ValueChange = item.Value - idx[i - 1].Value;
                    idx.Add(item);
                }
            }
            return;
        }

        //买入卖出趋势
        if (index.IndexName == "买入卖出趋势")
        {
            for (int i = 0; i < capital.Count; i++)
            {
                if (i == 0)
                {
                    // All three series share one timestamp per row, so their points line up by
                    // index.
                    DateTime td = DateAtMinuteOfDay(time, (int)capital[i].lTime);
                    StockItem item0 = new StockItem() { Date = td, Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt), ValueChange = 0 };
                    idx.Add(item0);
                    StockItem item1 = new StockItem() { Date = td, Value = (capital[i].fSuperOutZDAmt + capital[i].fBigOutZDAmt), ValueChange = 0 };
                    amt.Add(item1);
                    StockItem item = new StockItem() { Date = td, Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + capital[i].fSuperInBDAmt + capital[i].fBigInBDAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - capital[i].fSuperOutBDAmt - capital[i].fBigOutBDAmt), ValueChange = 0 };
                    bd.Add(item);
                }
                else
                {
                    List<CapitalAllDDZDesc> temp = capital.Take(i).ToList();
                    DateTime td = DateAtMinuteOfDay(time, (int)capital[i].lTime);

                    // preInZDAmt and preOutZDAmt cover only the ZD fields and feed idx and amt.
                    // preInAmt and preOutAmt add the BD fields and feed bd.
                    double preInZDAmt = temp.Sum(t => t.fSuperInZDAmt) + temp.Sum(t => t.fBigInZDAmt);
                    double preOutZDAmt = temp.Sum(t => t.fSuperOutZDAmt) + temp.Sum(t => t.fBigOutZDAmt);
                    double preInAmt = temp.Sum(t => t.fSuperInZDAmt) + temp.Sum(t => t.fBigInZDAmt) + temp.Sum(t => t.fSuperInBDAmt) + temp.Sum(t => t.fBigInBDAmt);
                    double preOutAmt = temp.Sum(t => t.fSuperOutZDAmt) + temp.Sum(t => t.fBigOutZDAmt) + temp.Sum(t => t.fSuperOutBDAmt) + temp.Sum(t => t.fBigOutBDAmt);

                    //主力当日买入
                    StockItem item0 = new StockItem() { Date = td, Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + preInZDAmt) };
                    // Each series takes its ValueChange from its own list: idx, amt and bd each
                    // receive exactly one point per row.
                    item0.ValueChange = item0.Value - idx[i - 1].Value;
                    idx.Add(item0);
                    //主力当日卖出
                    StockItem item1 = new StockItem() { Date = td, Value = (capital[i].fSuperOutZDAmt + capital[i].fBigOutZDAmt + preOutZDAmt) };
                    item1.ValueChange = item1.Value - amt[i - 1].Value;
                    amt.Add(item1);
                    //主力当日净买入
                    StockItem item = new StockItem() { Date = td, Value = (capital[i].fSuperInZDAmt + capital[i].fBigInZDAmt + capital[i].fSuperInBDAmt + capital[i].fBigInBDAmt + preInAmt - capital[i].fSuperOutZDAmt - capital[i].fBigOutZDAmt - capital[i].fSuperOutBDAmt - capital[i].fBigOutBDAmt - preOutAmt) };
                    // This is the last branch and has no return, so control simply falls to the
                    // end of the method.
                    item.ValueChange = item.Value - bd[i - 1].Value;
                    bd.Add(item);
                }
            }
        }
    }
}
