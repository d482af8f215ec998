/*
 * Builds a single score line for the daily chart from separately supplied indicator values, lined
 * up against the daily bars. KDLD_Calc first turns each indicator entry into an item that carries
 * its value, the change from its neighbour and a buy or sell flag in Volumn. It then walks the
 * bars and these items together, so the output holds exactly one item per bar. Where no indicator
 * value shares a bar's date, it inserts an empty placeholder.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 主板公式
    /// </summary>
    public class KDZBDefaultFormula
    {
        #region KDLD
        /// <summary>
        /// 领导版走势公式
        /// </summary>
        /// <param name="indexInfo"></param>
        /// <param name="param"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ChartLineGroup KDLD_Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();

            // Minute data, a missing indicator entry or a null param list each return an empty
            // group.
            if (data.ContainsKey(IndexDataType.StockItemMins) || !data.ContainsKey(IndexDataType.WidthIndicatorVlaue) || param.IsNull())
            {
                return result;
            }

            List<StockItem> datas = new List<StockItem>();
            if (data.ContainsKey(IndexDataType.StockItemDays))
            {
                datas = data[IndexDataType.StockItemDays] as List<StockItem>;
            }

            var indicatorVlaues = data[IndexDataType.WidthIndicatorVlaue] as List<WidthIndicatorVlaue>;

            if (indicatorVlaues.IsNull()) return result;


            List<StockItem> volumes = new List<StockItem>();
            List<StockItem> volumes2 = new List<StockItem>();
            // The walk goes from the source's last entry to its first, comparing each entry with
            // the one after it in the source. Volumn is 1 when the value rises from below 20, −1
            // when it falls from above 80, and 0 otherwise. The merge below assumes the resulting
            // list ascends by date.
            for (int i = indicatorVlaues.Count - 1; i > -1; i--)
            {
                StockItem volume = new StockItem();
                var v2 = indicatorVlaues[i];
                volume.Value = v2.fWIVlaue;
                volume.Date = DateTimeUtil.GetCurrentCultureDate(v2.iDate.ToString(), "yyyyMMdd");
                if (i != indicatorVlaues.Count - 1)
                {
                    var v1 = indicatorVlaues[i + 1];
                    if (v2.fWIVlaue > v1.fWIVlaue && v1.fWIVlaue < 20)
                    {
                        volume.Volumn = 1;
                    }
                    else if (v2.fWIVlaue < v1.fWIVlaue && v1.fWIVlaue > 80)
                    {
                        volume.Volumn = -1;
                    }
                    else
                    {
                        volume.Volumn = 0;
                    }
                    volume.ValueChange = volume.Value - v1.fWIVlaue;
                }
                else
                {
                    volume.Volumn = 0;
                    volume.ValueChange = 0;
                }



                volumes.Add(volume);
            }

            // count is a cursor into volumes that is shared across all bars. Volume dates earlier
            // than a bar are skipped, an equal date is taken, and a later date adds a placeholder
            // without advancing the cursor. The extra count++ on a match is needed because break
            // skips the loop's own increment.
            int count = 0;
            for (int i = 0; i < datas.Count; i++)
            {
                var nowItem = datas[i];
                for (; count < volumes.Count; count++)
                {
                    if (nowItem.Date == volumes[count].Date)
                    {
                        volumes2.Add(volumes[count]);
                        count++;
                        break;
                    }

                    if (nowItem.Date < volumes[count].Date)
                    {
                        volumes2.Add(new StockItem { Date = nowItem.Date, Value = 0, ValueChange = 0, IsEmptyItem = true });
                        break;
                    }
                }

                // Once volumes is used up, count is pushed past its length so every later bar
                // takes the placeholder branch. The volumes2.Count == i check adds a placeholder
                // only if this bar has received nothing yet.
                if (count == volumes.Count)
                {
                    count++;
                    if (volumes2.Count == i)
                    {
                        volumes2.Add(new StockItem { Date = nowItem.Date, Value = 0, ValueChange = 0, IsEmptyItem = true });
                    }
                }
                else if (count > volumes.Count)
                {
                    volumes2.Add(new StockItem { Date = nowItem.Date, Value = 0, ValueChange = 0, IsEmptyItem = true });
                }
            }

            // For example, a first parameter value of 5 gives "KD领导版主板指标(5)".
            result.Cycle = string.Format("KD领导版主板指标({0})", param[0]?.Value);

            result.Lines.Add(new ChartLine() { LineName = string.Empty, StockItems = volumes2, Color = "#FF6666", LineDrawType = DrawType.QuickScore });

            return result;
        }
        #endregion
    }
}
