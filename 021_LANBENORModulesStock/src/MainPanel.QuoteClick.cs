/*
 * Helpers for the stock main panel: one sets the layout title and stores the current quote, one
 * fires the day-line button's Click event, and one checks whether an element's Tag names the
 * chart's current K-line type.
 */
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    public partial class MainPanel : AIModuleBase, IAdvertisingInfo
    {
        #region OnQuoteClick

        /// <summary>
        /// 设置标题和行情
        /// </summary>
        private void SetTitleAndQuote(string stName, MQuote stQuote)
        {
            LayoutContent.Title = stName;
            mQuote = stQuote;
        }
        #endregion

        private void ClickDayLine()
        {
            // Raising ClickEvent runs the button's Click handlers as a user click would.
            rbtnDayLine.RaiseEvent(new RoutedEventArgs(RadioButton.ClickEvent, rbtnDayLine));
        }

        private bool IsCurrentLineType(FrameworkElement element)
        {
            E_K_LINE_TYPE lineType;
            // Tag must be non-null; text that doesn't parse as E_K_LINE_TYPE returns false instead
            // of throwing.
            return Enum.TryParse<E_K_LINE_TYPE>(element.Tag.ToString(), out lineType) && kLineChart.LineType == lineType;
        }
    }
}
