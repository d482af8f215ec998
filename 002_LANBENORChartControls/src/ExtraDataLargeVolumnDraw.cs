/*
 * Draws stacked bars along the bottom of the main chart, one column per time section. Each
 * segment's height is scaled against the largest section total, so the tallest column reaches 30%
 * of the region height. Nothing is drawn unless ExtraData is a non-empty List<SectionVolumnModel>,
 * the region is non-empty and that largest total is above zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 大单分布：在主图底部，按时间段把每段大单（SectionVolumnModel.Values）画成自下而上叠放的色块，
    /// 高度按金额相对所有时间段中最大金额的比例。FormatDigit 由调用方随行情设置。
    /// </summary>
    public class ExtraDataLargeVolumnDraw : ExtraDataDrawBase
    {
        /// <summary>
        /// Share of the chart height the tallest section may take.
        /// </summary>
        private const double HeightRatio = 0.3;

        public int FormatDigit { get; set; }

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            ChartItemCollection main = chartSource?.MainCollection;
            List<SectionVolumnModel> sections = ExtraData as List<SectionVolumnModel>;
            if (main == null || sections == null || sections.Count == 0)
            {
                return;
            }
            Rect region = main.ChartRegion;
            if (region.IsEmpty)
            {
                return;
            }
            // Largest per-section sum of absolute amounts; a section with null Values counts as 0,
            // so if every section is empty the method returns early.
            float maxAmount = sections.Max(s => s.Values?.Sum(v => Math.Abs(v.Amount)) ?? 0);
            if (maxAmount <= 0)
            {
                return;
            }
            // Bars take 60% of the item spacing but are never narrower than 1 pixel.
            double barWidth = Math.Max(1, main.ItemXDistance * 0.6);
            foreach (SectionVolumnModel section in sections)
            {
                double x = main.ConvertFromValuePoint(new ValuePoint { Date = section.Time, Value = 0 }, false).X;
                if (section.Values == null || x < region.Left || x > region.Right)
                {
                    continue;
                }
                double bottom = region.Bottom;
                foreach (SectionVolumnItemModel item in section.Values)
                {
                    // Example: amount 50, maxAmount 200 and region height 400 give 50 / 200 * 400
                    // * 0.3 = 30 pixels.
                    double height = Math.Abs(item.Amount) / maxAmount * region.Height * HeightRatio;
                    if (height <= 0)
                    {
                        continue;
                    }
                    dc.DrawRectangle(item.Color, null, new Rect(x - barWidth / 2, bottom - height, barWidth, height));
                    // Each segment starts where the previous one ended, so segments stack upward
                    // in list order.
                    bottom -= height;
                }
            }
        }
    }
}
