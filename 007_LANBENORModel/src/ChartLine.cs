/*
 * Holds one chart line: the base IndexLine settings plus the items it draws, how it is drawn, and
 * optional data for FDraw rendering. GetIndexLine splits off the display settings as a plain
 * IndexLine, and ResetLineSettings writes edited settings back onto the line. Clone builds a line
 * whose collections are new containers, while their elements and the object-typed extras are
 * shared with the source. IsAllPointEmpty is not stored; it is worked out from StockItems on each
 * read.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
    public class ChartLine : IndexLine
    {
        private DrawType _LineDrawType;
        /// <summary>
        /// Defaults to TradePoint.Custom. IsNeedUp, IsNeedDown and TitleVisible below start true,
        /// so a new line has all three enabled until a caller clears them.
        /// </summary>
        private TradePoint _TradePointType = TradePoint.Custom;
        private bool _IsNeedUp = true;
        private bool _IsNeedDown = true;
        private bool _TitleVisible = true;

        /// <summary>
        /// Null until assigned. IsAllPointEmpty treats a null list as an empty line, and Clone
        /// copies the list only when it is set.
        /// </summary>
        private List<StockItem> _StockItems;

        private E_StockItemStyle _KlineStockItemStyle;

        private string _Color;

        /// <summary>
        /// 如果此Line需要tips提示时,需要绑定两个路径的数据。
        /// </summary>
        private object _ExtraDataDraw;

        /// <summary>
        /// Typed as object, so Clone hands the same reference to the copy. A change made inside the
        /// shared object shows through both lines, and the same holds for ExtraDataDraw.
        /// </summary>
        private object _ExtraData;

        private Brush _FDrawBrush;

        /// <summary>
        /// Clone copies this dictionary into a new one but not the lists inside it, so the source
        /// and the clone share each List&lt;StockItem&gt; value.
        /// </summary>
        private Dictionary<string, List<StockItem>> _FDrawExtraData;
        private Dictionary<EnumFDrawParameter, object> _FDrawParameters;

        private bool _IsFDraw;

        private HardCodeLineInfo _HardCodeLineSetting;

        public DrawType LineDrawType
        {
            get { return _LineDrawType; }
            set { _LineDrawType = value; }
        }

        public TradePoint TradePointType
        {
            get { return _TradePointType; }
            set { _TradePointType = value; }
        }

        /// <summary>
        /// 线的种类（E_ChartLineType 的整数值），图表按它找出主图要画的那条线；0 为未指定
        /// </summary>
        public int ChartLineType { get; set; }

        /// <summary>
        /// 是否为主图上的线：主图只建这种线，副图跳过它
        /// </summary>
        public bool IsMain { get; set; }

        public bool IsNeedUp
        {
            get { return _IsNeedUp; }
            set { _IsNeedUp = value; }
        }

        public bool IsNeedDown
        {
            get { return _IsNeedDown; }
            set { _IsNeedDown = value; }
        }

        public List<StockItem> StockItems
        {
            get { return _StockItems; }
            set { _StockItems = value; }
        }

        public E_StockItemStyle KlineStockItemStyle
        {
            get { return _KlineStockItemStyle; }
            set { _KlineStockItemStyle = value; }
        }

        public string Color
        {
            get { return _Color; }
            set { _Color = value; }
        }

        /// <summary>
        /// 是否显示小的图形标题
        /// </summary>
        public bool TitleVisible
        {
            get { return _TitleVisible; }
            set { _TitleVisible = value; }
        }

        public object ExtraDataDraw
        {
            get { return _ExtraDataDraw; }
            set { _ExtraDataDraw = value; }
        }

        public object ExtraData
        {
            get { return _ExtraData; }
            set { _ExtraData = value; }
        }

        public Brush FDrawBrush
        {
            get
            {
                return _FDrawBrush;
            }

            set
            {
                if (value != _FDrawBrush)
                {
                    _FDrawBrush = value;
                }
            }
        }

        public Dictionary<string, List<StockItem>> FDrawExtraData
        {
            get
            {
                return _FDrawExtraData;
            }

            set
            {
                _FDrawExtraData = value;
            }
        }

        public Dictionary<EnumFDrawParameter, object> FDrawParameters
        {
            get
            {
                return _FDrawParameters;
            }

            set
            {
                _FDrawParameters = value;
            }
        }

        public bool IsFDraw
        {
            get
            {
                return _IsFDraw;
            }

            set
            {
                _IsFDraw = value;
            }
        }

        /// <summary>
        /// 判断当前的实体是否是空，例如主图的空线
        /// </summary>
        public bool IsAllPointEmpty
        {
            // A list caught by the IsNull check counts as empty. List.TrueForAll returns true for
            // an empty list, so a line with zero items is also reported as empty. Example: with
            // three items where only the second has IsEmptyItem false, the result is false.
            get
            {
                if (StockItems.IsNull())
                {
                    return true;
                }

                return StockItems.TrueForAll(p => p.IsEmptyItem);
            }
        }

        public HardCodeLineInfo HardCodeLineSetting
        {
            get
            {
                return _HardCodeLineSetting;
            }

            set
            {
                _HardCodeLineSetting = value;
            }
        }

        /// <summary>
        /// Copies only name, color, type, width and decimal places into a new IndexLine. Items,
        /// FDraw data and the other ChartLine fields are left out.
        /// </summary>
        public IndexLine GetIndexLine()
        {
            return new IndexLine
            {
                LineName = LineName,
                LineColor = LineColor,
                LineType = LineType,
                LineWidth = LineWidth,
                DecimalPlace = DecimalPlace
            };
        }

        /// <summary>
        /// 此方法只应该在渲染ChartLine的setting面板，又是FDraw对象的时候调用。外面不要修改。
        /// external developer do not use
        /// </summary>
        /// <param name="lineInfo"></param>
        public void ResetLineSettings(IndexLine lineInfo)
        {
            // A null argument leaves the line unchanged. Only four settings are taken, so LineName
            // keeps its value, unlike GetIndexLine, which also copies the name.
            if (lineInfo != null)
            {
                LineColor = lineInfo.LineColor;
                LineType = lineInfo.LineType;
                LineWidth = lineInfo.LineWidth;
                DecimalPlace = lineInfo.DecimalPlace;
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public ChartLine Clone()
        {
            // Settings and references are assigned directly, so the object-typed extras and the
            // brush are the same instances on both lines.
            var lineNew = new ChartLine()
            {
                Color = Color,
                DecimalPlace = DecimalPlace,
                ExtraData = ExtraData,
                ExtraDataDraw = ExtraDataDraw,
                FDrawBrush = FDrawBrush,
                HardCodeLineSetting = HardCodeLineSetting,
                IsFDraw = IsFDraw,
                IsHardCoded = IsHardCoded,
                IsNeedDown = IsNeedDown,
                IsNeedUp = IsNeedUp,
                KlineStockItemStyle = KlineStockItemStyle,
                LineColor = LineColor,
                LineDrawType = LineDrawType,
                LineName = LineName,
                LineType = LineType,
                LineWidth = LineWidth,
                TitleVisible = TitleVisible,
                TradePointType = TradePointType,
                Unit = Unit,
            };

            // Each copy runs only when the source collection is set; otherwise the clone's
            // collection stays null. Because the containers are new, adding or removing entries on
            // the clone leaves the source untouched.
            if (FDrawExtraData != null)
                lineNew.FDrawExtraData = new Dictionary<string, List<StockItem>>(FDrawExtraData);

            if (FDrawParameters != null)
                lineNew.FDrawParameters = new Dictionary<EnumFDrawParameter, object>(FDrawParameters);

            // KlineStockItemStyle is copied to the clone along with the other settings above.
            if (StockItems != null)
                lineNew.StockItems = new List<StockItem>(StockItems);

            return lineNew;
        }
    }
}
