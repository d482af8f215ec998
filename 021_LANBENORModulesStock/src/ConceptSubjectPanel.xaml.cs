/*
 * Shows the concept and core-theme data for one security code in a panel. Init stores the code,
 * makes a new request id and starts two service requests; their callbacks rebuild the UI on the
 * dispatcher. Concepts become a grid of radio buttons, five per row, and clicking one fills a
 * detail area with its tags, reasons and up to three leader stocks with live change percentages.
 * Core themes are grouped by classification code and listed under titles from GetKeywordsNames.
 * Both loaders pass the same _scanRunning flag and RequestGuid, and ClearData resets SecCode so
 * the next Init loads again.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.DataCenter;
using LANBENOR.ChartControls;
using LANBENOR.Modules.Stock;
using System.Collections.Generic;
using LANBENOR.Model.HttpModel;
using System.Linq;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 概念题材
    /// </summary>
    public partial class ConceptSubjectPanel : AIF10Content, IStockInfo
    {
        #region 成员变量

        /// <summary>
        /// 是否正在查询
        /// </summary>
        private int _scanRunning = 0;

        #endregion End 成员变量

        #region 成员变量

        /// <summary>
        /// 黄色
        /// </summary>
        private System.Windows.Media.Brush yellowBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F5A623"));
        /// <summary>
        /// 蓝色
        /// </summary>
        private System.Windows.Media.Brush blueBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#188BE6"));

        #endregion End 成员变量

        #region  构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConceptSubjectPanel()
        {
            this.InitializeComponent();
            // Layout refresh runs on every Loaded event, and WPF can raise Loaded more than once
            // when the panel is taken out of the visual tree and added back.
            this.Loaded += ConceptSubjectPanel_Loaded;
        }

        /// <summary>
        /// Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ConceptSubjectPanel_Loaded(object sender, RoutedEventArgs e)
        {
            //内容组件
            if (isFirstLoad)
            {
                isFirstLoad = false;
            }
            // Called whether or not this is the first load, so each Loaded event lays the content
            // out again.
            base.UpdateUcLayout(true);
        }

        #endregion End 构造函数

        /// <summary>
        /// Holds the last code passed to Init; Init compares against it to skip reloading the same
        /// security.
        /// </summary>
        public string SecCode { get; set; }

        /// <summary>
        /// Regenerated only when the code changes, and passed with both service requests made for
        /// that code.
        /// </summary>
        public string RequestGuid { get; private set; }

        bool isFirstLoad = true;

        /// <summary>
        /// Starts both loads for a new code; calling it again with the current code does nothing
        /// until ClearData or a different code resets SecCode.
        /// </summary>
        public void Init(string secCode)
        {
            if (this.SecCode == secCode)
                return;
            this.SecCode = secCode;
            // The "N" format gives the 32 hex digits with no hyphens.
            this.RequestGuid = Guid.NewGuid().ToString("N");
            //获取F10 概念主题关联数据
            InitAssociationConcept(this.SecCode);
            //获取F10 核心题材
            InitCoreTheme(this.SecCode);
        }

        #region 初始化 F10 概念主题关联数据

        /// <summary>
        /// Rebuilds the concept button grid from the service result; the first concept is then
        /// selected so its details show without a click.
        /// </summary>
        public void InitAssociationConcept(string secCode)
        {
            // Buttons and rows from the previous code are removed before the request, so a failed
            // request leaves an empty grid, not stale concepts.
            this.ConceptGrid.Children.Clear();
            this.ConceptGrid.RowDefinitions.Clear();
            this.tbNoConcepDataShow.Visibility = System.Windows.Visibility.Collapsed;
            // Both the grid and the no-data text stay hidden until the callback decides which one
            // to show.
            this.AssConceptGrid.Visibility = System.Windows.Visibility.Collapsed;
            // _scanRunning keeps a second request from starting while one is being sent.
            ThreadUtility.InterLockedHandled(() =>
            {
                // The callback is marshalled to the UI thread below, because the controls it
                // touches can only be changed on the dispatcher thread.
                DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpF10Service>().GetAssociationConcept(secCode, this.RequestGuid, (result) =>
                {
                    this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                    {
                        // A null result, a non-zero code, or a null or empty list all show the
                        // no-data text and build nothing.
                        if (result == null || result.code != 0 || result.data == null || result.data.Count == 0)
                        {
                            this.tbNoConcepDataShow.Visibility = System.Windows.Visibility.Visible;
                            return;
                        }
                        this.AssConceptGrid.Visibility = System.Windows.Visibility.Visible;
                        var dataList = result.data;
                        // columnIndex starts at 0, so the first item always creates the first row.
                        int columnIndex = 0;
                        int rowIndex = 0;
                        dataList?.ForEach(p =>
                        {
                            // Five buttons per row: with 7 concepts, items 0-4 fill columns 0-4 of
                            // row 0, and item 5 finds columnIndex 5, opens row 1 and resets to
                            // column 0, so items 5-6 sit in columns 0-1.
                            if (columnIndex % 5 == 0)
                            {
                                RowDefinition row = new RowDefinition();
                                row.MinHeight = 30;
                                this.ConceptGrid.RowDefinitions.Add(row);
                                // The new row was just appended, so its index equals
                                // RowDefinitions.Count - 1.
                                rowIndex = this.ConceptGrid.RowDefinitions.IndexOf(row);
                                columnIndex = 0;
                            }
                            RadioButton rb = new RadioButton()
                            {
                                GroupName = "ConceptGroup", //组名
                                Content = p.name, //页面显示的内容
                            };

                            // The lambda captures this item p, so each button refreshes the detail
                            // area with its own concept.
                            rb.Click += (sender, e) =>
                            {
                                if (sender is RadioButton)
                                {
                                    RereshConceptData(p);
                                };
                            };
                            rb.BorderThickness = new Thickness(0);
                            rb.Margin = new Thickness(5, 0, 10, 0);
                            rb.MinWidth = 171;
                            rb.MinHeight = 40;
                            rb.Padding = new Thickness(0, 8, 0, 8);
                            // Null is assigned if the resource exists but is not a Style.
                            rb.Style = this.FindResource("CustomRadioButtonF10Border") as System.Windows.Style;
                            // The post-increment places the button in the current column and moves
                            // to the next one for the following item.
                            Grid.SetColumn(rb, columnIndex++);
                            Grid.SetRow(rb, rowIndex);
                            this.ConceptGrid.Children.Add(rb);
                        });
                        if (this.ConceptGrid.Children.Count > 0)
                        {
                            // Children were added in data order, so the first RadioButton is the
                            // first concept returned.
                            var rdobtn = this.ConceptGrid.Children.OfType<RadioButton>().FirstOrDefault();
                            if (rdobtn != null)
                            {
                                rdobtn.IsChecked = true;
                                // Setting IsChecked does not raise Click, so the event is raised
                                // by hand to run the same handler a user click would and fill the
                                // detail area.
                                rdobtn.RaiseEvent(new RoutedEventArgs(RadioButton.ClickEvent));
                            }
                        }
                    }));
                });
            }, ref _scanRunning);
        }

        /// <summary>
        /// 构造相关标记
        /// </summary>
        /// <param name="flag"></param>
        private void SetFlags(FlagModel flag)
        {
            // Each of the five nullable flags adds one tag only when it has a value of true; null
            // and false add nothing, and tags appear in the fixed order of these checks.
            if (flag.industry != null)
            {
                if (flag.industry.Value)
                {
                    Border border = new Border()
                    {
                        Background = LANBENOR.ControlsLibrary.ConvertConst.signalTextColor,
                        Margin = new Thickness(0, 0, 10, 0),
                        Height = 16
                    };
                    TextBlock tbIndustry = new TextBlock()
                    {
                        Text = "行业",
                        Margin = new Thickness(8, 0, 8, 0),
                        Foreground = System.Windows.Media.Brushes.White,
                        FontSize = 11,
                        Height = 16,
                    };
                    border.Child = tbIndustry;
                    Sp_Flags.Children.Add(border);
                }
            }

            if (flag.mainBusiness != null)
            {
                if (flag.mainBusiness.Value)
                {
                    Border border = new Border()
                    {
                        Background = LANBENOR.ControlsLibrary.ConvertConst.signalTextColor,
                        Margin = new Thickness(0, 0, 10, 0),
                        Height = 16
                    };
                    TextBlock tbmianBusiness = new TextBlock()
                    {
                        Text = "主营",
                        Margin = new Thickness(8, 0, 8, 0),
                        Foreground = System.Windows.Media.Brushes.White,
                        FontSize = 11,
                        Height = 16,
                    };
                    border.Child = tbmianBusiness;
                    Sp_Flags.Children.Add(border);
                }
            }

            // The two trend-related tags use the up colour, while the industry and main business
            // tags use the signal text colour.
            if (flag.limitUpDriven != null)
            {
                if (flag.limitUpDriven.Value)
                {
                    Border border = new Border()
                    {
                        Background = LANBENOR.ControlsLibrary.ConvertConst.upColor,
                        Margin = new Thickness(0, 0, 10, 0),
                        Height = 16
                    };
                    TextBlock tb = new TextBlock()
                    {
                        Text = "涨停驱动",
                        Margin = new Thickness(8, 0, 8, 0),
                        Foreground = System.Windows.Media.Brushes.White,
                        FontSize = 11,
                        Height = 16,
                    };
                    border.Child = tb;
                    Sp_Flags.Children.Add(border);
                }
            }

            if (flag.strongCorrelation != null)
            {
                if (flag.strongCorrelation.Value)
                {
                    Border border = new Border()
                    {
                        Background = LANBENOR.ControlsLibrary.ConvertConst.upColor,
                        Margin = new Thickness(0, 0, 10, 0),
                        Height = 16
                    };
                    TextBlock tb = new TextBlock()
                    {
                        Text = "走势强关联",
                        Margin = new Thickness(8, 0, 8, 0),
                        Foreground = System.Windows.Media.Brushes.White,
                        FontSize = 11,
                        Height = 16,
                    };
                    border.Child = tb;
                    Sp_Flags.Children.Add(border);
                }
            }

            // The new-concept tag uses the blue colour from the shared constants, not this panel's
            // blueBrush field.
            if (flag.newAdded != null)
            {
                if (flag.newAdded.Value)
                {
                    Border border = new Border()
                    {
                        Background = LANBENOR.ControlsLibrary.ConvertConst.blueColor,
                        Margin = new Thickness(0, 0, 10, 0),
                        Height = 16
                    };
                    TextBlock tb = new TextBlock()
                    {
                        Text = "新加概念",
                        Margin = new Thickness(8, 0, 8, 0),
                        Foreground = System.Windows.Media.Brushes.White,
                        FontSize = 11,
                        Height = 16,
                    };
                    border.Child = tb;
                    Sp_Flags.Children.Add(border);
                }
            }
        }

        /// <summary>
        /// 更新界面数据
        /// </summary>
        /// <param name="acDataItem"></param>
        private void RereshConceptData(ACDataItem acDataItem)
        {
            // Queued at Render priority, so when this runs from the grid's callback the refresh
            // happens after the buttons are in the tree.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
            {
                //先清空龙头企业的值
                hypeLeadersGrid.Children.Clear();
                // Leader grids and flag tags are cleared first because every call adds fresh
                // children; without it tags and leaders from earlier concepts would pile up.
                bizLeadersGrid.Children.Clear();
                //清空标记
                Sp_Flags.Children.Clear();
                // The header shows the selected concept's name, not the security name.
                tb_secCodeName.Text = acDataItem.name;
                SetFlags(acDataItem.flags);

                // Multiple reasons are shown one per line.
                var conceptReasons = string.Join<string>("\r\n", acDataItem.reasons);

                // When the joined text counts as null or empty, a placeholder replaces the reasons
                // and the label before them is blanked.
                if (conceptReasons.IsNull())
                {
                    this.tb_reasons.Text = "暂无关联理由";
                    this.tbReasonCanShow.Text = string.Empty;
                }
                else
                {
                    this.tbReasonCanShow.Text = "关联理由：";
                    // Line-break tags in the text are removed, since a TextBlock would show them
                    // literally.
                    this.tb_reasons.Text = conceptReasons.Replace("<br>", "").Replace("<br/>", "");
                }

                // The section heading is shown only when there is at least one leader to list
                // under it.
                if (acDataItem.hypeLeaders != null && acDataItem.hypeLeaders.Count > 0)
                {
                    HandleLeadersItems(acDataItem.hypeLeaders, this.hypeLeadersGrid);
                    this.tbHypeLeaders.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.tbHypeLeaders.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (acDataItem.bizLeaders != null && acDataItem.bizLeaders.Count > 0)
                {
                    HandleLeadersItems(acDataItem.bizLeaders, this.bizLeadersGrid);
                    this.tbBizLeaders.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    this.tbBizLeaders.Visibility = System.Windows.Visibility.Collapsed;
                }

            }));
        }

        /// <summary>
        /// 处理企业数据呈现
        /// </summary>
        /// <param name="leadersItems"></param>
        /// <param name="gridPanel"></param>
        private void HandleLeadersItems(List<ACHypeLeadersItem> leadersItems, Grid gridPanel)
        {
            // This list of up to three stocks is built once and shared by every click handler
            // below, so a click sends the clicked stock together with all its peers.
            List<MQuote> quoteList = new List<MQuote>();
            // Only the first three leaders are used, both here and when building the controls, so
            // the list and the visible names match.
            leadersItems?.Take(3).ToList().ForEach(p =>
            {
                quoteList.Add(new MQuote(p.securitycode) { StockName = p.securityname });
            });
            // Each leader takes two columns: the name at columnIndex and the change percent at
            // columnIndex + 1, so three leaders fill columns 0 to 5.
            int columnIndex = 0;
            leadersItems?.Take(3).ToList().ForEach(p =>
            {
                TextBlock textBlockName = new TextBlock();
                textBlockName.Cursor = Cursors.Hand;
                textBlockName.Foreground = yellowBrush;
                // A Preview handler runs before the TextBlock's own mouse handling.
                textBlockName.PreviewMouseLeftButtonDown += (object sender, MouseButtonEventArgs e) =>
                {
                 // Only single clicks open the stock; the second press of a double click has
                 // ClickCount 2 and is ignored.
                 if (e.ClickCount == 1)
                {
                    MMsgContent content = new MMsgContent(new MQuote(p.securitycode) { StockName = p.securityname }, SenderType.Button_Click);

                    // The stock list is attached so the receiving module has the whole leader
                    // group, not only the clicked stock.
                    content.StockList = quoteList;
                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, content);
                    }
                };
                textBlockName.Text = p.securityname;
                textBlockName.MinWidth = 65;
                // Hover switches to underlined blue and leave restores yellow, so the name reads
                // as a link.
                textBlockName.MouseEnter += (object sender, MouseEventArgs e) =>
                {
                    textBlockName.TextDecorations = TextDecorations.Underline;
                    textBlockName.Foreground = blueBrush;
                };
                textBlockName.MouseLeave += (object sender, MouseEventArgs e) =>
                {
                    textBlockName.TextDecorations = null;
                    textBlockName.Foreground = yellowBrush;
                };
                textBlockName.Margin = new Thickness(0, 7, 0, 7);
                textBlockName.TextWrapping = TextWrapping.Wrap;
                textBlockName.TextAlignment = TextAlignment.Left;
                textBlockName.VerticalAlignment = VerticalAlignment.Center;
                // No row is set, so every control sits in row 0 of the grid.
                Grid.SetColumn(textBlockName, columnIndex);
                gridPanel.Children.Add(textBlockName);

                TextBlock textBlock = new TextBlock();
                textBlock.Cursor = Cursors.Hand;
                textBlock.MinWidth = 60;
                textBlock.FontFamily = LANBENOR.ChartControls.FontConst.DefaultDigitalFontFamily;
                textBlock.FontSize = 14;
                textBlock.Margin = new Thickness(-5, 9, 0, 5);
                textBlock.TextWrapping = TextWrapping.Wrap;
                textBlock.VerticalAlignment = VerticalAlignment.Center;
                textBlock.TextAlignment = TextAlignment.Left;
                // The negative left margin pulls the percent closer to the name in the column
                // before it.
                Grid.SetColumn(textBlock, columnIndex + 1);

                // The foreground is bound to the block's own Text, so the converter recolours it
                // each time the percent text changes.
                textBlock.SetBinding(TextBlock.ForegroundProperty, new System.Windows.Data.Binding()
                {
                    Source = textBlock,
                    Path = new PropertyPath("Text"),
                    Converter = this.FindResource("CvPriceColorConvert") as System.Windows.Data.IValueConverter
                });
                // The quote callback may run off the UI thread, so the text is set through the
                // dispatcher.
                DataCenter.QuoteCore.Subscribe(p.securitycode, textBlock, (quote) =>
                {
                    // Updates whose security code differs from this leader's are ignored.
                    if (string.Equals(p.securitycode, quote.sDtSecCode))
                    {
                        var IQuote = new MQuote();
                        IQuote.SetData(quote, false);
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // A plus sign is added unless the text already has a minus: "1.23"
                            // becomes "+1.23", "-0.50" stays as is and "0.00" becomes "+0.00".
                            textBlock.Text = IQuote.ChangePct.Contains("-") ? IQuote.ChangePct : "+" + IQuote.ChangePct;
                        }));
                    }
                });

                textBlock.PreviewMouseLeftButtonDown += (object sender, MouseButtonEventArgs e) =>
                {
                    if (e.ClickCount == 1)
                    {
                        MMsgContent content = new MMsgContent(new MQuote(p.securitycode) { StockName = p.securityname }, SenderType.Button_Click);
                        content.StockList = quoteList;
                        Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, content);
                    }
                };
                gridPanel.Children.Add(textBlock);
                // Moves past both columns used by this leader, giving 0, 2, 4 for the three
                // leaders.
                columnIndex = columnIndex + 2;
            });
        }

        #endregion End 初始化 F10 概念主题关联数据

        #region  初始化 F10 核心题材

        public void InitCoreTheme(string secCode)
        {
            // The panel is cleared up front, so a failed or empty result leaves it empty.
            this.CoreThemePanel.Children.Clear();
            // This call passes the same _scanRunning flag as InitAssociationConcept, and Init
            // calls both one after the other.
            ThreadUtility.InterLockedHandled(() =>
            {
                DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpF10Service>().GetCoreTheme(secCode, this.RequestGuid, (result) =>
                {
                    // Unlike the concept loader, a failed result shows no placeholder and simply
                    // leaves the panel empty.
                    if (result == null || result.code != 0)
                        return;
                    List<CoreThemeModel> coreTheme = result.data;
                    // IsNull is the same extension used on the reasons text, here applied to the
                    // list.
                    if (coreTheme.IsNull())
                        return;
                    // Grouping happens on the callback's thread before the UI work; GroupBy keeps
                    // groups in the order each classification first appears in the data.
                    List<IGrouping<string, CoreThemeModel>> coreThemeGroup = coreTheme.GroupBy(x => x.classification).ToList();


                    // Every control for all groups is built in one dispatcher call, so the panel
                    // fills in a single pass.
                    this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                    {
                        foreach (var items in coreThemeGroup)
                        {
                            // The "002" group is laid out differently: a larger gap under its
                            // title, and its items show content without keyword subtitles.
                            bool isTransfer = string.Equals("002", items.Key);
                            Thickness margin = new Thickness(21, 27, 21, 7);
                            if (isTransfer)
                            {
                                // Only the bottom of the Thickness copy changes; the other three
                                // sides keep 21, 27 and 21.
                                margin.Bottom = 28;
                            }
                            TextBlock titleBlock = new TextBlock();
                            titleBlock.Margin = margin;
                            // An unknown classification code gives a null title, so the heading
                            // shows empty text and the code is logged.
                            titleBlock.Text = GetKeywordsNames(items.Key);
                            titleBlock.TextWrapping = TextWrapping.Wrap;
                            titleBlock.FontSize = 18;
                            titleBlock.Foreground = blueBrush;
                            this.CoreThemePanel.Children.Add(titleBlock);
                            foreach (var coreItem in items)
                            {
                                CreateInstances(coreItem, isTransfer);
                            }
                        }
                    }));
                });

            }, ref _scanRunning);
        }

        /// <summary>
        /// 创建元素
        /// </summary>
        private void CreateInstances(CoreThemeModel coreTheme, bool isTransfer)
        {
            // Items in the "002" group skip the subtitle, so only their content text is added.
            if (!isTransfer)
            {
                TextBlock subTitleBlock = new TextBlock();
                // If keywords is null, the null-conditional gives null and concatenation yields
                // just the colon.
                subTitleBlock.Text = coreTheme.keywords?.Trim() + "：";
                subTitleBlock.TextWrapping = TextWrapping.Wrap;
                subTitleBlock.FontSize = 14;
                subTitleBlock.Foreground = yellowBrush;
                this.CoreThemePanel.Children.Add(subTitleBlock);
            }

            TextBlock subContentBlock = new TextBlock();
            // The indent lines content up under the titles, and the negative top margin pulls it
            // up toward the subtitle above.
            subContentBlock.Margin = new Thickness(21, -5, 0, 0);
            subContentBlock.Text = coreTheme.mainpointcon;
            subContentBlock.TextWrapping = TextWrapping.Wrap;
            subContentBlock.FontSize = 14;
            this.CoreThemePanel.Children.Add(subContentBlock);
        }
        /// <summary>
        /// 名称 
        /// </summary>
        /// <param name="patch"></param>
        /// <returns></returns>
        private string GetKeywordsNames(string patch)
        {
            // Maps a classification code to its section heading; three-digit codes and six-digit
            // codes both have entries.
            switch (patch)
            {
                case "002":
                    return "经营范围";
                case "003":
                    return "主营业务";
                case "004":
                    return "行业背景";
                case "005":
                    return "核心竞争力";
                case "006":
                    return "规模扩张";
                case "006001":
                    return "对内扩张";
                case "006002":
                    return "对外扩张";
                case "006003":
                    return "重大事项";
                case "006004":
                    return "其他扩张";
                case "006005":
                    return "资产重组";
                case "007":
                    return "股份变动";
                case "007001":
                    return "增发股份";
                case "007002":
                    return "股票回购";
                case "007003":
                    return "股东变更";
                case "007004":
                    return "股权激励";
                case "007005":
                    return "其他变动";
                case "008":
                    return "股份锁定";
                case "008001":
                    return "股东增持";
                case "008002":
                    return "高管增持";
                case "008003":
                    return "举牌锁定";
                case "008004":
                    return "员工持股";
                case "008005":
                    return "自愿锁定";
                case "008006":
                    return "其他锁定";
                case "009":
                    return "募资投向";
                case "010":
                    return "其他项目";
                case "010001":
                    return "税收优惠";
                case "010002":
                    return "政府补贴";
                case "010003":
                    return "相关承诺";
                case "010004":
                    return "其他项目";

                // Codes missing from the table are logged and return null instead of throwing.
                default:
                    LoggerHelper.Logger.Info(patch + ": 该数值对应关系不存在");
                    return null;
            }
        }
        /// <summary>
        /// 清空状态
        /// </summary>
        public void ClearData()
        {
            // Resetting SecCode means the next Init, even with the code that was shown before,
            // passes the same-code check and reloads.
            this.SecCode = string.Empty;
            this.CoreThemePanel.Children.Clear();
            this.hypeLeadersGrid.Children.Clear();
            this.bizLeadersGrid.Children.Clear();
            // Row definitions are cleared along with the buttons, because InitAssociationConcept
            // adds new rows on every build.
            this.ConceptGrid.Children.Clear();
            this.ConceptGrid.RowDefinitions.Clear();
        }

        #endregion End  初始化 F10 核心题材
    }
}
