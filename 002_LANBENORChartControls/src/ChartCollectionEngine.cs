/*
 * Routes chart data source work to one of two shared wrappers according to an index's
 * ImplementIndexType: system indexes go to the system wrapper and formula indexes to the formula
 * wrapper. CreateChartDataSource builds a new source for a single index, and UpdateData refreshes
 * an existing source for every index it holds.
 */
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.ChartControls
{
    public class ChartCollectionEngine
    {
        /// <summary>
        /// Static, so one wrapper of each kind serves every call and every chart.
        /// </summary>
        static SystemIndexWrapper sysWrapper = new SystemIndexWrapper();//系统指标
        static FormulaIndexWrapper formulaWrapper = new FormulaIndexWrapper();//公式指标
        public static ChartDataSource CreateChartDataSource(string SecCode, E_K_LINE_TYPE  LineType, IndexInfo indexInfo,List<StockItem> stockItems, ChartLineGroup chartLineGroup,SymmetricSettingBase cnSettings,E_MULTI_DAY_TIME eMultiDay, DateTime serverTime, SecQuote lastQuote, double PreClose = 0,bool isMainChart = false, string priceFormat = "F2", E_StockItemStyle klineStyle = E_StockItemStyle.SOLID)
        {
            switch (indexInfo.ImplementIndexType)
            {
                case IndexType.SYSTEMINDEX:
                    return sysWrapper.CreateChartDataSource(SecCode, LineType, indexInfo, stockItems, chartLineGroup,cnSettings,eMultiDay,serverTime, lastQuote, PreClose, isMainChart, priceFormat, klineStyle);
                case IndexType.FORMULAINDEX:
                    return formulaWrapper.CreateChartDataSource(SecCode, LineType, indexInfo, stockItems, chartLineGroup,cnSettings, eMultiDay, serverTime, lastQuote, PreClose, isMainChart, priceFormat, klineStyle);
            }
            // Any index type other than the two handled yields null.
            return null;
        }
        /// <summary>
        /// 这是个稍微笨重一些的统一添加点函数
        /// </summary>
        public static ChartDataSource UpdateData(E_K_LINE_TYPE  LineType,  ChartLineGroup chartLineGroup,List< StockItem> stockItems,ChartDataSource chartDataSource, bool isMainChart = false)
        {
            //更新数据
            chartDataSource.IndexInfos?.ForEach( t =>
            {
                // Each index info is updated in turn, and other index types are ignored. A null
                // IndexInfos list skips the update entirely.
                switch (t.ImplementIndexType)
                {
                    case IndexType.SYSTEMINDEX:
                        sysWrapper.UpdateData(LineType, chartLineGroup, stockItems, chartDataSource, t, isMainChart);
                        break;
                    case IndexType.FORMULAINDEX:
                        formulaWrapper.UpdateData(LineType, chartLineGroup, stockItems, chartDataSource, t, isMainChart);
                        break;
                }
            });

            // Returns the same instance that was passed in, updated in place.
            return chartDataSource;
        }
    }
}
