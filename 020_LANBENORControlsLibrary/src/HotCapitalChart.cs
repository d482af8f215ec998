/*
 * Holds the data for a capital-flow chart. SetData supplies a cross-border flow trend and
 * SetYzData supplies per-index hot-money curves, each with the date they belong to. Init clears
 * both series. SetYzData also hands back the latest value of each of the three index curves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 热门资金图
    /// </summary>
    public class HotCapitalChart : ContentControl
    {
        // 游资资金曲线的三条指数：上证、深证成指、创业板指
        private const string ShCode = "0105000001";
        private const string SzCode = "0005399001";
        private const string CyCode = "0005399006";

        /// <summary>
        /// 沪深港通资金趋势
        /// </summary>
        public List<SHZHCapitalFlowTrendInfo> TrendData { get; private set; }

        /// <summary>
        /// 游资资金曲线（代码 → 点）
        /// </summary>
        public Dictionary<string, List<HotCapitalModel>> YzData { get; private set; }

        public DateTime Date { get; private set; }

        /// <summary>
        /// Y 轴是否按"亿/万"格式显示
        /// </summary>
        public bool IsYFormatted { get; private set; }

        public void Init()
        {
            TrendData = null;
            YzData = null;
        }

        public void SetYForMatter()
        {
            // One-way switch: nothing here sets IsYFormatted back to false, not even Init.
            IsYFormatted = true;
        }

        public void SetData(List<SHZHCapitalFlowTrendInfo> data, DateTime date)
        {
            TrendData = data;
            // Only TrendData changes; YzData from an earlier call stays as it was.
            Date = date;
        }

        /// <summary>
        /// 设置游资曲线，并给出三条曲线最新的值（没有数据为 0）
        /// </summary>
        public void SetYzData(Dictionary<string, List<HotCapitalModel>> data, DateTime date, out double sh, out double sz, out double cy)
        {
            YzData = data;
            Date = date;
            sh = Last(data, ShCode);
            sz = Last(data, SzCode);
            cy = Last(data, CyCode);
        }

        private static double Last(Dictionary<string, List<HotCapitalModel>> data, string code)
        {
            List<HotCapitalModel> list;
            // Gives the last point's Value, or 0 when the dictionary, the code's entry or its list
            // is null or empty; e.g. points 1.5, 2.0, 3.2 give 3.2.
            return data != null && data.TryGetValue(code, out list) && list != null && list.Count > 0 ? list[list.Count - 1].Value : 0;
        }
    }
}
