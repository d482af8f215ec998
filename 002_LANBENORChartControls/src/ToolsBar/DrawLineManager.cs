/*
 * A single shared instance holds the drawing-tool state: the active tool type, the target chart,
 * the stock code, the K-line type, and the line color and width. The tool classes read and write
 * DrawLineState on this instance to tell a first click from the click that ends a pending draw.
 * ToolBaseObject.OnMouseUp calls SetToolType to return to Pointer after each draw. The line color
 * is saved through the DrawLineDatabase singleton as one record keyed by LineColorId: SetLineColor
 * writes it and GetLineColor reads it back. InitConfig has to run before UnselectAll, ClearAll or
 * IsCustomGraphicWorking can act on a chart.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 画线管理 - 系统使用的是单线排他模式，系统由一个统一的鼠标监听，其他各线不独立监听，由ToolState指定使用哪个线
    /// </summary>
    public class DrawLineManager : Utility.Singleton<ChartControls.ToolsBar.DrawLineManager>
    {
        #region Public Event
        /// <summary>
        /// Raised by SetToolType after the new type has been stored, so handlers that read
        /// CurrentToolType see the new value.
        /// </summary>
        public event EventHandler<ToolLineTypeEnum> ToolTypeChanged;
        #endregion
        //统计选取工具使用
        public event EventHandler<int> SelectGraphicCountChanged;

        /// <summary>
        /// The constructor body runs after the field initializers, so this color replaces the
        /// Colors.Yellow initializer below.
        /// </summary>
        public DrawLineManager() { LineColor = Model.DefaultColor.GetColor("DrawLineColor"); }
        /// <summary>
        /// A plain delegate field rather than an event, so assigning it replaces any earlier
        /// subscriber; SetLineColor invokes it.
        /// </summary>
        public Action<Color> LineColorUpdate;
        public ToolLineTypeEnum CurrentToolType = ToolLineTypeEnum.Pointer;

        /// <summary>
        /// 切割线的方式
        /// </summary>
        public bool IsCixi = true;

        /// <summary>
        /// 当前画线方式
        /// </summary>
        public DrawBehavior Behavior;

        /// <summary>
        /// 当前是否正在画线
        /// </summary>
        public DrawLineState DrawLineState;

        /// <summary>
        /// 当前K线类型
        /// </summary>
        public int KlineType;

        /// <summary>
        /// 当前画线的图表
        /// </summary>
        public ChartControl TargetChart;

        /// <summary>
        /// 当前画线颜色
        /// </summary>
        public Color LineColor = Colors.Yellow;

        /// <summary>
        /// 画线颜色Id
        /// </summary>
        public string LineColorId = Define._DrawLineColor;

        /// <summary>
        /// 画线线宽
        /// </summary>
        public double LineWidth = 1;

        /// <summary>
        /// 当前股票代码
        /// </summary>
        public string CurrentStockCode = string.Empty;

        /// <summary>
        /// 判断当前的图标操作是否已经生效
        /// </summary>
        public bool IsCustomGraphicWorking
        {
            get
            {
                // False with no chart. True for any tool except None and Pointer. With Pointer,
                // true only when the chart cursor is non-null and not Cursors.Arrow. With None and
                // a chart, false.
                if (TargetChart == null)
                    return false;
                else if (CurrentToolType != ToolLineTypeEnum.None && CurrentToolType != ToolLineTypeEnum.Pointer)
                    return true;
                else if (CurrentToolType == ToolLineTypeEnum.Pointer && TargetChart.Cursor != null && TargetChart.Cursor != Cursors.Arrow)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 当前查询到的选中对象数量
        /// </summary>
        private int selectGraphicCount = 0;
        public int SelectGraphicCount
        {
            set
            {
                // Stores the value and then raises SelectGraphicCountChanged on every set, even
                // when the value is unchanged.
                selectGraphicCount = value;
                SelectGraphicCountChanged?.Invoke(this, value);
            }
            get
            {
                return selectGraphicCount;
            }
        }

        /// <summary>
        /// Overwrites all three values with no checks; a null chart turns UnselectAll and ClearAll
        /// into no-ops.
        /// </summary>
        public void InitConfig(string stockCode, int kLineType, ChartControl chartControl)
        {
            CurrentStockCode = stockCode;
            KlineType = kLineType;
            TargetChart = chartControl;
        }
        /// <summary>
        /// 设置画线类型
        /// </summary>
        /// <param name="toolType"></param>
        public void SetToolType(ToolLineTypeEnum toolType)
        {
            CurrentToolType = toolType;
            ToolTypeChanged?.Invoke(this, CurrentToolType);
        }

        public void UnselectAll()
        {
            TargetChart?.CTGUnselectAll();
        }

        public void ClearAll()
        {
            TargetChart?.CTGDeleteAll();
        }


        /// <summary>
        /// Acts on the control passed in rather than on TargetChart; a null control does nothing.
        /// </summary>
        public void SetAssign(ChartControl control)
        {
            control?.CTGDeleteAll();
        }

        public void SetLineColor(Color color)
        {
            LineColor = color;
            // Listeners are told before the database write, so they see the new color even if
            // saving fails afterwards.
            LineColorUpdate?.Invoke(LineColor);
            List<Model.TGraphicInfo> graphicInfoData = Utility.Singleton<ChartControls.ToolsBar.DrawLineDatabase>.Instance.QueryDrawLine<Model.TGraphicInfo>(c => c.Id.Equals(LineColorId));
            // With no record, inserts a global one (StockCode "Global", KLineType and ToolType -1,
            // width 1, empty points); otherwise updates Color on the first match only.
            if (graphicInfoData.Count == 0)
            {
                Model.TGraphicInfo drawLine = new Model.TGraphicInfo()
                {
                    Id = LineColorId,
                    Color = color.ToString(),
                    KLineType = -1,
                    ToolType = -1,
                    LineWidth = 1,
                    PointString = string.Empty,
                    StockCode = "Global"
                };
                Utility.Singleton<ChartControls.ToolsBar.DrawLineDatabase>.Instance.Insert<Model.TGraphicInfo>(drawLine);
            }
            else
            {
                Model.TGraphicInfo drawLine = graphicInfoData[0];
                drawLine.Color = color.ToString();
                Utility.Singleton<ChartControls.ToolsBar.DrawLineDatabase>.Instance.Update<Model.TGraphicInfo>(drawLine);
            }
        }

        /// <summary>
        /// Loads the saved color into LineColor; with no record LineColor keeps its value, and
        /// LineColorUpdate is not invoked either way.
        /// </summary>
        public void GetLineColor()
        {
            List<Model.TGraphicInfo> graphicInfoData = Utility.Singleton<ChartControls.ToolsBar.DrawLineDatabase>.Instance.QueryDrawLine<Model.TGraphicInfo>(c => c.Id.Equals(LineColorId));
            if (graphicInfoData != null && graphicInfoData.Count > 0)
            {
                // Color.ToString in SetLineColor writes the WPF hex form, which ColorConverter
                // parses back here.
                LineColor = (Color)ColorConverter.ConvertFromString(graphicInfoData[0].Color);
            }
        }

        public void IniteDrawLineDB()
        {
            Utility.Singleton<ChartControls.ToolsBar.DrawLineDatabase>.Instance.CheckInitialization();
        }
    }
}
