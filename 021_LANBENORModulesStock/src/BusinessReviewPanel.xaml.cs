/*
 * Builds a tab strip of business-review texts for a stock code. InitData clears the tabs, records
 * the new request in _lastBusinessReviewReq and calls the F10 service. The callback drops replies
 * whose RequestId differs from that record, then rebuilds up to five tabs on the dispatcher. Each
 * tab is headed by the period end date and holds the two view texts, joined and cleaned by
 * RegexString. The first tab is selected when nothing is selected.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// BusinessReviewPanel.xaml 的交互逻辑
    /// </summary>
    public partial class BusinessReviewPanel : UserControl
    {
        private Brush BackgroundBrush = new SolidColorBrush(((Color)ColorConverter.ConvertFromString("#F5A623")));
        private Brush BorderBrushBrush = new SolidColorBrush(((Color)ColorConverter.ConvertFromString("#F5A623")));
        /// <summary>
        /// Holds the newest request; it is read inside the service callback, which marshals to the
        /// dispatcher before it touches any controls.
        /// </summary>
        private volatile BaseRequestModel<string> _lastBusinessReviewReq;

        public BusinessReviewPanel()
        {
            InitializeComponent();
        }

        public void InitData(string stockCode)
        {
            this.Tb_MainTab.Items?.Clear();
            var req = new BaseRequestModel<string>(stockCode);
            this._lastBusinessReviewReq = req;

            DataCenterContext.Get<IHttpF10Service>().GetBusinessReview(req, result =>
            {
                // A null result passes this check and leads to an empty tab strip below.
                if (result != null && this._lastBusinessReviewReq.RequestId != result.RequestId)
                {
                    return;
                }

                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.Tb_MainTab.Items?.Clear();
                    if (result?.Content?.data?.Count > 0)
                    {
                        // Only the first five entries, in the order the service returns them,
                        // become tabs.
                        result?.Content?.data?.Take(5).ToList().ForEach(x =>
                        {
                            DateTime runtime;
                            // An end date that parses is rewritten as yyyy-MM-dd, so a full
                            // timestamp keeps only its date; one that fails to parse is used as
                            // the header unchanged.
                            if (DateTime.TryParse(x.enddate, out runtime))
                            {
                                x.enddate = runtime.ToString("yyyy-MM-dd");
                            }

                            StringBuilder text = new StringBuilder();
                            text.Append(x.opernowview);
                            text.Append(x.futureview);
                            string combineStr = text.ToString();//组合多个字段到到内容文本
                            //这里需要转换换行符和去空格
                            combineStr = RegexString(combineStr);

                            // The text is set to wrap and to be cut with an ellipsis once it
                            // passes 60 pixels in height.
                            AITextBlockExpander aiTb = new AITextBlockExpander()
                            {
                                TextTrimming = TextTrimming.CharacterEllipsis,
                                TextWrapping= TextWrapping.Wrap,
                                MaxHeight = 60,
                                Margin = new Thickness(13, 5, 13, 5),
                                AIText = combineStr,
                                FontSize = 14
                            };

                            Border border = new Border();
                            border.SetResourceReference(Border.BackgroundProperty, "F10_TableBgColor");
                            border.SetResourceReference(Border.BorderBrushProperty, "F10_TooltipBorderColor");
                            border.BorderThickness = new Thickness(1, 0, 1, 1);
                            border.Child = aiTb;

                            var tabitem = new TabItem()
                            {
                                Content = border,
                                Header = x.enddate,
                                MinHeight = 40,
                                MinWidth = 140
                            };
                            tabitem.SetResourceReference(TabItem.StyleProperty, "F10_FinancDefaultTabItem");
                            this.Tb_MainTab.Items.Add(tabitem);
                        });

                        // Clearing the items leaves no selection, so the first tab is selected to
                        // show content.
                        if (this.Tb_MainTab.SelectedIndex < 0)
                        {
                            this.Tb_MainTab.SelectedIndex = 0;
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// Replaces each run of &lt;br/&gt; tags with one newline and trims the result. The pattern
        /// takes &lt;br/&gt; followed by any characters from the set whitespace, *, &lt;, b, r, /
        /// and &gt;, so "a&lt;br/&gt; &lt;br/&gt;b" becomes "a", a newline, then "b".
        /// </summary>
        private string RegexString(string str)
        {
            string result = str;
            string patter = @"<br/>[\s*<br/>]*";
            RegexOptions options = RegexOptions.None;
            Regex regexForAllMatch = new Regex(patter, options);
            List<string> list = new List<string>();
            MatchCollection matches = regexForAllMatch.Matches(str);
            if (matches != null && matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    // Distinct match texts are gathered so each is passed to Replace once; Replace
                    // itself swaps every occurrence.
                    if (!list.Contains(match.Value))
                    {
                        list.Add(match.Value);
                    }
                }
            }
            list?.ForEach(x =>
            {
                result = result.Replace(x, Environment.NewLine);
            });
            // Trim drops newlines left at the start or end when the text began or ended with tags.
            result = result.Trim();
            return result;
        }

    }
}
