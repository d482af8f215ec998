/*
 * Draws one unfilled polyline through every StockItem of a collection, and adds a shadow beneath
 * it when the collection belongs to the main chart. Also declares the records used to ask for and
 * return chart data. QueryData numbers each instance from a shared counter. QueryDataResult
 * carries head and tail item lists, tagged with QueryId and CollectionId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    public class QuantChartItemCollection : ChartItemCollection
    {
        #region Constructors

        public QuantChartItemCollection(CollectionId id, IEnumerable<ChartItem> items, IPen linePen, bool isItemConnected = true, bool isItemDynamic = false)
            : base(id, items, linePen, null, isItemConnected,isItemDynamic)
        {
            // Lines are stroked with this round-capped copy from CopyPen rather than with the base
            // Pen, which still receives the original pen.
            LinePen = CopyPen(linePen, System.Windows.Media.PenLineCap.Round);

        }
        #endregion

        IPen linePen;
        #region 1. Properties

        IPen LinePen
        {
            get
            {
                return linePen;
            }
            set
            {
                linePen = value;
            }
        }

        #endregion

        #region 2. Methods

        public override void Draw(IDrawingContext dc)
        {
            if (Items.IsNull())
            {
                return;
            }
            List<Point> list = new List<Point>();
            double offset = ItemXDistance / 2;
            for (var i = 0; i < Items.Count; i++)
            {
                // Entries that are not StockItem are skipped without breaking the line, so their
                // neighbours are joined directly.
                if (Items[i] is StockItem item)
                {
                    Point snapPoint = SnapthisPoint(offset, item.Value, item.Date);

                    list.Add(snapPoint);

                }
            }
            // Guards list.First() below, which throws on an empty list, for example when no entry
            // is a StockItem.
            if (list.Count == 0)
            {
                return;
            }
            StreamGeometry mainGeometry = new StreamGeometry();
            using (StreamGeometryContext c = mainGeometry.Open())
            {
                // The figure is neither filled nor closed, and every collected point, including
                // the start point, is appended as a stroked vertex.
                c.BeginFigure(list.First(), false, false);
                c.PolyLineTo(list, true, false);
            }

            // Freezing makes the geometry immutable before it is handed to the drawing context.
            mainGeometry.Freeze();
            dc.DrawGeometry(null, LinePen, mainGeometry);

            if (IsMainChartCol)
            {
                FillChartWithBottomShadow(list.First(), list, dc);
            }
        }


        #endregion
    }

    public class QueryData
    {
        public QueryData()
        {
            // Ids start at 0 for the first instance in the process and rise by one for each new
            // instance; the public setter can still replace the id.
            QueryId = _SEQUENCE++;
        }
        static int _SEQUENCE;
        /// <summary>
        /// 查询标示
        /// </summary>
        public int QueryId { get; set; }

        public CollectionId CollectionId { get; set; }

        public DateTime? HeadDate { get; set; }

        public int? HeadCount { get; set; }

        public DateTime? TailDate { get; set; }

        public int? TailCount { get; set; }

        public int StartIndex { get; set; }
    }

    /// <summary>
    /// Routed event data carrying an ActionQuery; the parameterless constructor leaves the routed
    /// event unset.
    /// </summary>
    public class QueryDataEventArgs : RoutedEventArgs
    {
        public QueryDataEventArgs()
        {
        }

        public ActionQuery Query { get; set; }
    }

    /// <summary>
    /// Head and tail parts are flagged separately, so a result may carry either list, both or
    /// neither. The end flags are nullable and can stay unset.
    /// </summary>
    public class QueryDataResult<T>
    {
        /// <summary>
        /// 查询标示
        /// </summary>
        public int QueryId { get; set; }

        /// <summary>
        /// 集合 id
        /// </summary>
        public CollectionId CollectionId { get; set; }

        /// <summary>
        /// 查询是否全部成功
        /// </summary>
        public bool IsSucceeded { get; set; }

        #region Head

        /// <summary>
        /// 是否包含头部的查询结果
        /// </summary>
        public bool IsHeadIncluded { get; set; }


        /// <summary>
        /// 头部查询到的点
        /// </summary>
        public List<T> HeadItems { get; set; }

        /// <summary>
        /// 头部是否都查询完了
        /// </summary>
        public bool? IsHeadEnd { get; set; }
        #endregion

        #region Tail

        /// <summary>
        /// 是否包含尾部的查询结果
        /// </summary>
        public bool IsTailIncluded { get; set; }

        /// <summary>
        /// 尾部查询到的点
        /// </summary>
        public List<T> TailItems { get; set; }

        /// <summary>
        /// 是否尾部都查完了
        /// </summary>
        public bool? IsTailEnd { get; set; }
        #endregion
    }
}
