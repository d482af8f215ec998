/*
 * Shows a stock's basic information panel: a company profile, a list of subsidiaries, and a table
 * of executives with a pop-up résumé for each person. Init starts three asynchronous requests
 * through IHttpF10Service for one security code. Each reply is checked against the latest request
 * before it is marshalled onto the UI thread through the Dispatcher: a GUID for the profile, and
 * the stored request object for subsidiaries and executives. Profile and subsidiary data reach the
 * XAML through dependency properties, since the control is its own DataContext. Executive rows are
 * built in code into Grid_Chairman using the static TextBlock factories, which share fonts,
 * brushes and the "--" placeholder.
 */
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// BasicInformation.xaml 的交互逻辑
    /// </summary>
    public partial class BasicInformation : AIF10Content, IStockInfo
    {
        public BasicInformation()
        {
            InitializeComponent();
            // UpdateUcLayout comes from AIF10Content and is called each time the control is
            // loaded.
            Loaded += (oo, ee) =>
            {
                UpdateUcLayout(true);
            };
            // Bindings in the XAML resolve against this control, so the dependency properties
            // below are what the markup displays.
            DataContext = this;
        }

        #region properties

        #region CompanyProfileDto

        /// <summary>
        /// The default CompanyProfileDto in the metadata is one object shared by every
        /// BasicInformation instance until a value is assigned. Init always assigns a fresh object
        /// or the received one before displaying another stock.
        /// </summary>
        public static readonly DependencyProperty CompanyProfileDtoProperty =
            DependencyProperty.Register("CompanyProfileDto", typeof(CompanyProfileDto), typeof(BasicInformation),
            new PropertyMetadata(new CompanyProfileDto()));

        public CompanyProfileDto CompanyProfileDto
        {
            get { return (CompanyProfileDto)GetValue(CompanyProfileDtoProperty); }
            set { SetValue(CompanyProfileDtoProperty, value); }
        }

        #endregion

        #region SubCompanies

        /// <summary>
        /// As with the profile, the default empty list is a single instance shared across all
        /// controls of this type. LoadSubCompanies replaces it with the received list and never
        /// mutates it.
        /// </summary>
        public static readonly DependencyProperty SubCompaniesProperty =
            DependencyProperty.Register("SubCompanies", typeof(List<SubCompany>), typeof(BasicInformation),
            new PropertyMetadata(new List<SubCompany>()));

        public List<SubCompany> SubCompanies
        {
            get { return (List<SubCompany>)GetValue(SubCompaniesProperty); }
            set { SetValue(SubCompaniesProperty, value); }
        }

        #endregion

        #region HighExecutiveProfiles

        /// <summary>
        /// Holds the last executive list applied. UpdateHighExecutiveProfileData builds the table
        /// from this same list right after it is set.
        /// </summary>
        public static readonly DependencyProperty HighExecutiveProfilesProperty =
            DependencyProperty.Register("HighExecutiveProfiles", typeof(List<ExecutiveProfileRsp>), typeof(BasicInformation),
            new PropertyMetadata(new List<ExecutiveProfileRsp>()));

        public List<ExecutiveProfileRsp> HighExecutiveProfiles
        {
            get { return (List<ExecutiveProfileRsp>)GetValue(HighExecutiveProfilesProperty); }
            set { SetValue(HighExecutiveProfilesProperty, value); }
        }

        #endregion

        #region NoDataVisibility

        /// <summary>
        /// Starts Visible, so the no-subsidiary message shows until a successful reply arrives.
        /// LoadSubCompanies sets it back to Visible when the reply has no content or data.
        /// </summary>
        public static readonly DependencyProperty NoDataVisibilityProperty =
            DependencyProperty.Register("NoDataVisibility", typeof(Visibility), typeof(BasicInformation),
            new PropertyMetadata(Visibility.Visible));

        public Visibility NoDataVisibility
        {
            get { return (Visibility)GetValue(NoDataVisibilityProperty); }
            set { SetValue(NoDataVisibilityProperty, value); }
        }

        #endregion

        #endregion

        #region fields

        /// <summary>
        /// Placeholder shown by the TextBlock factories and the tooltip dates whenever a value is
        /// missing.
        /// </summary>
        public const string NO_DATA_STRING = "--";
        /// <summary>
        /// Brush for executive names, which carry the résumé tooltip.
        /// </summary>
        private Brush defaultLinkBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_LinkTextColor");

        /// <summary>
        /// These static brushes are resolved once, when the type is first initialised, and shared
        /// by every instance and by the static factories.
        /// </summary>
        public static Brush F10HeaderTextBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_HeaderTextColor");
        public static Brush F10DefaultTextBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_NormalColor");
        public static Brush F10NoDataBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_NoDataColor");
        private Brush tableBgBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_TableBgColor");
        private Brush tooltipBorderBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_TooltipBorderColor");
        private Brush tableBorderBrush = ResourceHelper.GetResource<SolidColorBrush>("F10_TableBorderColor");
        /// <summary>
        /// Message shown when a stock has no subsidiary data. Nothing in the code shown here reads
        /// it.
        /// </summary>
        const string noSubcompanyData = "该股暂无子公司数据";

        /// <summary>
        /// Message placed in Grid_Chairman by HighExecutiveProfileNoData.
        /// </summary>
        const string noHighExecutiveData = "该股暂无高管数据";

        /// <summary>
        /// The résumé tooltip grid and its cells are built once, on first use, and reused for every
        /// executive. Only their text changes per person.
        /// </summary>
        private Grid highExecutiveGrid;
        private TextBlock gridFristTextBlock;
        private TextBlock gridSecondTextBlock;
        private TextBlock gridThridTextBlock;
        private TextBlock gridFourthTextBlock;
        private Border gridFristBorder;
        private Border gridSecondBorder;
        private Border gridThridBorder;
        /// <summary>
        /// The most recently issued requests. Reply handlers compare against these by reference so
        /// a reply that was overtaken by a newer request is ignored.
        /// </summary>
        private BaseRequestModel<string> subCompanyRequest;
        private BaseRequestModel<ExecutiveProfileReq> executiveProfileRequest;
        #endregion

        public string SecCode { get; set; }

        /// <summary>
        /// Loads all three data sets for a security code. Calling it again with the same code does
        /// nothing until ClearData resets SecCode.
        /// </summary>
        public void Init(string secCode)
        {
            if (SecCode == secCode)
                return;
            // A new GUID in "N" format (32 hex digits, no hyphens) marks this load. The service
            // echoes it back as info.sign.
            RequestGuid = Guid.NewGuid().ToString("N");
            DataCenterContext.Get<IHttpF10Service>().GetCompanyProfileDto(secCode, RequestGuid,
                info =>
                {
                    // Drops any profile reply whose sign is not the latest RequestGuid, such as a
                    // slow reply for a previously selected stock.
                    if (RequestGuid != info?.sign)
                        return;
                    var dto = info?.data;
                    if (dto != null)
                    {
                        // The callback may run off the UI thread, so the dependency property is
                        // set through the Dispatcher at Render priority.
                        Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() =>
                        {
                            CompanyProfileDto = dto;
                        }));
                    }
                    else
                    {
                        Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() =>
                        {
                            // A missing profile resets to an empty DTO, so the previous stock's
                            // details do not stay on screen.
                            CompanyProfileDto = new CompanyProfileDto();
                        }));
                    }
                });
            // Assigned only after the profile request starts. The equality check at the top of
            // Init uses this value.
            SecCode = secCode;

            LoadSubCompanies(secCode);
            // SecCode now equals secCode. The default type 1 is requested first.
            LoadHighExecutiveProfile(SecCode);
            // Resets the executive category selector to its first button for the new stock.
            Rb_HighExecutiveProfile_1.IsChecked = true;
        }

        public void ClearData()
        {
            // Clearing the code makes the next Init call reload even for the stock that was shown
            // before.
            SecCode = string.Empty;
        }

        public string RequestGuid { get; private set; }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            var url = CompanyProfileDto.compweb;
            if (string.IsNullOrEmpty(url))
                return;
            var network = url.Split(',');
            if (network.Length == 0)
                return;
            var desNetwork = network[0];
            if (!desNetwork.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !desNetwork.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                desNetwork = string.Format("http://{0}", desNetwork); 
            }
            try
            {
                // Any exception from launching the address is caught and reported as a bad website
                // entry for the current SecCode.
                Process.Start(new ProcessStartInfo(desNetwork));
            }
            catch
            {
                MessageLightDialog.ShowError(string.Format("{0}网站信息录入错误！", SecCode));
            }            
        }

        /// <summary>
        /// Each call creates a new request and stores it as the latest. The reply is applied only
        /// if it still matches that request.
        /// </summary>
        private void LoadSubCompanies(string secCode)
        {
            var req = new BaseRequestModel<string>(secCode);
            subCompanyRequest = req;
            DataCenterContext.Get<IHttpF10Service>().GetSubCompany(req, result =>
            {
                // The first guard runs on the callback thread and rejects replies that belong to
                // another request id.
                if (result == null || result.RequestId != req.RequestId)
                    return;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The second guard runs on the UI thread, because a newer request may have
                    // been issued between the callback and this dispatched action.
                    if (req != subCompanyRequest)
                        return;
                    // No content or no data switches to the no-data state and hides the list and
                    // its header.
                    if (result.Content == null || result.Content.data == null)
                    {
                        NoDataVisibility = Visibility.Visible;
                        PART_List_Subcompany.Visibility = Visibility.Collapsed;
                        gridHead_Subcompany.Visibility = Visibility.Collapsed;
                    }
                    else if(result.Content .success && result.Content .data != null)
                    {
                        gridHead_Subcompany.Visibility = Visibility.Visible;
                        PART_List_Subcompany.Visibility = Visibility.Visible;
                        NoDataVisibility = Visibility.Collapsed;
                        SubCompanies=result.Content .data;                        
                    }
                   
                }));
            });
        }

        /// <summary>
        /// The RadioButton Tag holds the executive category as an integer. A missing or non-numeric
        /// Tag sends no request.
        /// </summary>
        private void Rb_HighExecutiveProfile_Checked(object sender, RoutedEventArgs e)
        {
            var rb = sender as RadioButton;
            if (rb != null && rb.Tag != null)
            {
                int type = 1;
                if(int.TryParse(rb.Tag.ToString(), out type))
                    LoadHighExecutiveProfile(SecCode, type);
            }
        }

        /// <summary>
        /// The requested type is captured by the reply handler and passed on to
        /// UpdateHighExecutiveProfileData.
        /// </summary>
        private void LoadHighExecutiveProfile(string secCode,int type=1)
        {
            var model = new ExecutiveProfileReq()
            {
                securityCode = secCode,
                type=type
            };
            var req = new BaseRequestModel<ExecutiveProfileReq>(model);
            executiveProfileRequest = req;
            // Same RequestId guard as for subsidiaries. Only the reply to the latest request is
            // applied when switching stock or category quickly.
            DataCenterContext.Get<IHttpF10Service>().GetExecutiveProfile(req, result =>
            {
                if (result == null || result.RequestId != req.RequestId)
                    return;
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Switching category quickly issues several requests. Only the one stored last
                    // is drawn.
                    if (req != executiveProfileRequest)
                        return;
                    if (result.Content == null || result.Content.data == null)
                    {
                        // Null content or data replaces the table with the no-data message.
                        HighExecutiveProfileNoData();
                    }
                    else if (result.Content.success && result.Content.data != null)
                    {
                        gridData_HighExecutive.Visibility = Visibility.Visible;
                        noData_HighExecutive.Visibility = Visibility.Collapsed;

                        // If this list is empty, UpdateHighExecutiveProfileData still falls back
                        // to the no-data message.
                        HighExecutiveProfiles= result.Content.data;
                        UpdateHighExecutiveProfileData(HighExecutiveProfiles, type);
                        
                    }

                }));
            });
        }

        /// <summary>
        /// Empties Grid_Chairman and fills it with a single row of at least 30 units holding the
        /// no-data text. It then swaps the data panel for the no-data panel.
        /// </summary>
        private void HighExecutiveProfileNoData()
        {
            var gridHighExecutive = Grid_Chairman;
            gridHighExecutive.Children.Clear();
            gridHighExecutive.RowDefinitions.Clear();
            RowDefinition rd4 = new RowDefinition();
            rd4.MinHeight = 30;
            gridHighExecutive.RowDefinitions.Add(rd4);
            int rowIndex4 = gridHighExecutive.RowDefinitions.IndexOf(rd4);
            var noDsTextTb = GetDefaultNoDataTextBlock(noHighExecutiveData, F10NoDataBrush, horizontalAlignment: HorizontalAlignment.Center, textAlignment: TextAlignment.Left);
            Grid.SetColumn(noDsTextTb, 0);
            // The message spans every column the grid defines, so it is centred across the whole
            // table width.
            Grid.SetColumnSpan(noDsTextTb, gridHighExecutive.ColumnDefinitions.Count);
            Grid.SetRow(noDsTextTb, rowIndex4);
            gridHighExecutive.Children.Add(noDsTextTb);

            GridHelper.ShowGridBorder(gridHighExecutive);
            gridData_HighExecutive.Visibility = Visibility.Collapsed;
            noData_HighExecutive.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 高管简历显示结果
        /// </summary>
        /// <param name="executiveProfileRsps"></param>
        private void UpdateHighExecutiveProfileData(List<ExecutiveProfileRsp> executiveProfileRsps,int type=1)
        {
            // A null or empty list takes the same no-data path as a failed reply.
            if (!executiveProfileRsps.IsNotNullAndEmpty())
            {
                HighExecutiveProfileNoData();
                return;
            }
            // The grid is rebuilt from scratch on every call, so earlier rows and cells never
            // accumulate.
            var grid = Grid_Chairman;
            grid.Children.Clear();
            grid.RowDefinitions.Clear();

            // dataIndex counts records placed so far. lineIndex is declared outside the lambda so
            // the odd-numbered record in each pair reuses the row opened by the even-numbered one.
            int dataIndex = 0;
            int lineIndex = 0;
            executiveProfileRsps.ForEach(x =>
            {
                var tmpColumnIndex = 0;
                // Two records share each row. Even indexes open a new row and use columns 0–3. Odd
                // indexes reuse that row and shift to columns 4–7.
                if (dataIndex % 2 == 0 )
                {
                    RowDefinition rd = new RowDefinition();
                    rd.MinHeight = 30;
                    grid.RowDefinitions.Add(rd);
                    lineIndex = grid.RowDefinitions.IndexOf(rd);
                }
                else
                {
                    tmpColumnIndex = 4;
                }

                var tb0 = GetDefaultTextBlock(x.personname, defaultLinkBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                // Every name shares the same tooltip grid. After the loop it holds the last
                // record's text.
                tb0.ToolTip = GetHighExecutiveToolTipContent(x);
                tb0.MouseEnter += (oo, ee) =>
                {
                    // Rewrites the shared tooltip cells with this record's details on hover, so
                    // the tooltip that opens shows the person under the mouse.
                    var toolTips= GetHighExecutiveToolTipContent(x);
                };
                Grid.SetColumn(tb0, tmpColumnIndex);
                Grid.SetRow(tb0, lineIndex);
                grid.Children.Add(tb0);

                var tb1 = GetDefaultTextBlock(x.post, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                Grid.SetColumn(tb1, 1+tmpColumnIndex);
                Grid.SetRow(tb1, lineIndex);
                grid.Children.Add(tb1);

                var tb2 = GetDefaultDigitalTextBlock(x.anualwage, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Right, textAlignment: TextAlignment.Right);
                Grid.SetColumn(tb2, 2+tmpColumnIndex);
                Grid.SetRow(tb2, lineIndex);
                grid.Children.Add(tb2);

                var tb3 = GetDefaultDigitalTextBlock(x.ehn, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Right, textAlignment: TextAlignment.Right);
                Grid.SetColumn(tb3, 3+tmpColumnIndex);
                Grid.SetRow(tb3, lineIndex);
                grid.Children.Add(tb3);

                // Runs after the last record when the count is odd. With 3 records, record 2 sits
                // in row 1, columns 0–3, and this block fills columns 4–7 of row 1 with empty
                // cells.
                if (++dataIndex == executiveProfileRsps.Count && dataIndex % 2 != 0)
                {
                    tmpColumnIndex = 4;
                    var tb100 = GetDefaultTextBlock(x.personname, defaultLinkBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                    // Created from the last record's values but blanked, so the padding cells keep
                    // the same fonts and alignment as real cells.
                    tb100.Text = string.Empty;
                    Grid.SetColumn(tb100, tmpColumnIndex);
                    Grid.SetRow(tb100, lineIndex);
                    grid.Children.Add(tb100);

                    var tb200 = GetDefaultTextBlock(x.post, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                    tb200.Text = string.Empty;
                    Grid.SetColumn(tb200, 1 + tmpColumnIndex);
                    Grid.SetRow(tb200, lineIndex);
                    grid.Children.Add(tb200);

                    var tb300 = GetDefaultDigitalTextBlock(x.anualwage, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Right, textAlignment: TextAlignment.Right);
                    tb300.Text = string.Empty;
                    Grid.SetColumn(tb300, 2 + tmpColumnIndex);
                    Grid.SetRow(tb300, lineIndex);
                    grid.Children.Add(tb300);

                    var tb400 = GetDefaultDigitalTextBlock(x.ehn, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Right, textAlignment: TextAlignment.Right);
                    tb400.Text = string.Empty;
                    Grid.SetColumn(tb400, 3 + tmpColumnIndex);
                    Grid.SetRow(tb400, lineIndex);
                    grid.Children.Add(tb400);
                }
            });

            // Border drawing is applied after all cells exist, including the padding cells.
            GridHelper.ShowGridBorder(grid);
        }

        /// <summary>
        /// 显示高管兼职情况
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        FrameworkElement GetHighExecutiveToolTipContent(ExecutiveProfileRsp data)
        {
            // A null record returns no tooltip, and the cached grid is left untouched.
            if (data == null) return null;
            // Builds four stacked rows once: a header line, the post, the tenure and the résumé.
            // The first three are wrapped in Borders with only a bottom line.
            if (highExecutiveGrid == null)
            {
                highExecutiveGrid = new Grid();
                highExecutiveGrid.Name = "highExecutiveTooltip";
                highExecutiveGrid.Margin = new Thickness(0);
                RowDefinition rd0 = new RowDefinition();
                RowDefinition rd1 = new RowDefinition();
                RowDefinition rd2 = new RowDefinition();
                RowDefinition rd3 = new RowDefinition();
                highExecutiveGrid.RowDefinitions.Add(rd0);
                highExecutiveGrid.RowDefinitions.Add(rd1);
                highExecutiveGrid.RowDefinitions.Add(rd2);
                highExecutiveGrid.RowDefinitions.Add(rd3);

                gridFristTextBlock = GetDefaultTextBlock(string.Empty, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                gridFristTextBlock.Margin = new Thickness(12, 5, 12, 5);
                gridFristTextBlock.TextWrapping = TextWrapping.Wrap;
                gridFristBorder = new Border();
                gridFristBorder.BorderBrush = tableBorderBrush;
                gridFristBorder.BorderThickness = new Thickness(0, 0, 0, 1);
                gridFristBorder.Child = gridFristTextBlock;
                highExecutiveGrid.Children.Add(gridFristBorder);
                Grid.SetRow(gridFristBorder, 0);

                gridSecondTextBlock = GetDefaultTextBlock(string.Empty, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                gridSecondTextBlock.Margin = new Thickness(12, 5, 12, 5);
                gridSecondTextBlock.TextWrapping = TextWrapping.Wrap;
                gridSecondBorder = new Border();
                gridSecondBorder.BorderBrush = tableBorderBrush;
                gridSecondBorder.BorderThickness = new Thickness(0, 0, 0, 1);
                gridSecondBorder.Child = gridSecondTextBlock;
                highExecutiveGrid.Children.Add(gridSecondBorder);
                Grid.SetRow(gridSecondBorder, 1);

                gridThridTextBlock = GetDefaultTextBlock(string.Empty, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                gridThridTextBlock.Margin = new Thickness(12, 5, 12, 5);
                gridThridTextBlock.TextWrapping = TextWrapping.Wrap;
                gridThridBorder = new Border();
                gridThridBorder.BorderBrush = tableBorderBrush;
                gridThridBorder.BorderThickness = new Thickness(0, 0, 0, 1);
                gridThridBorder.Child = gridThridTextBlock;
                highExecutiveGrid.Children.Add(gridThridBorder);
                Grid.SetRow(gridThridBorder, 2);

                gridFourthTextBlock = GetDefaultTextBlock(string.Empty, F10DefaultTextBrush, horizontalAlignment: HorizontalAlignment.Left, textAlignment: TextAlignment.Left);
                // The résumé row has a larger bottom margin and no Border, because it is the last
                // row of the tooltip.
                gridFourthTextBlock.Margin = new Thickness(12, 5, 12, 10);
                gridFourthTextBlock.TextWrapping = TextWrapping.Wrap;
                highExecutiveGrid.Children.Add(gridFourthTextBlock);
                Grid.SetRow(gridFourthTextBlock, 3);
            }
            var sex = "";
            double tmpSex = 0.0;
            // sex arrives as text. A numeric 0 gives the male label, any other number gives the
            // female label, and a non-numeric value gives no label.
            if(double.TryParse(data.sex,out tmpSex))
            {
                sex = tmpSex == 0.0 ? "  男" : "  女";
            }
            // Age is added with two leading spaces only when it is present. For example, a person
            // aged 45 with a degree produces the header "name:  男  45岁 degree".
            var age = data.age.HasValue ? string.Format("  {0}岁", data.age.Value) : string.Empty;
            gridFristTextBlock.Text = data.personname + ":" + sex + age + " " + data.highestdegree;
            gridSecondTextBlock.Text = "职务:  " + data.post;
            var startTime = NO_DATA_STRING;
            var endTime = NO_DATA_STRING;
            var tmpStartDate = DateTimeUtil.GetDateTimeType(data.startdate);
            var tmpEndDate = DateTimeUtil.GetDateTimeType(data.enddate);
            // A parsed date equal to DateTime.MinValue counts as missing and stays as "--".
            // Otherwise it is formatted as yyyy-MM-dd.
            if (tmpStartDate != DateTime.MinValue)
            {
                startTime = tmpStartDate.ToString("yyyy-MM-dd");
            }
            if (tmpEndDate != DateTime.MinValue)
            {
                endTime = tmpEndDate.ToString("yyyy-MM-dd");
            }            
            gridThridTextBlock.Text = "任职时间:  " + startTime + " 至 " + endTime;
            gridFourthTextBlock.Text = data.resume;
            // The same cached grid instance is returned for every person, filled with this
            // record's text.
            return highExecutiveGrid;
        }

        /// <summary>
        /// For numeric values: null shows "--". Any other value is formatted by
        /// ConvertToChineseUnitNumber in the bold digital font at size 14.
        /// </summary>
        public static TextBlock GetDefaultDigitalTextBlock(double? content, Brush brush, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center, TextAlignment textAlignment = TextAlignment.Left)
        {
            return new TextBlock()
            {
                Foreground = brush,
                Text = content.HasValue ? content.Value.ConvertToChineseUnitNumber() : NO_DATA_STRING,
                FontFamily = FontConst.DefaultDigitalFontFamily,
                FontSize = 14,
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = horizontalAlignment,
                TextAlignment = textAlignment,
            };
        }

        /// <summary>
        /// The string overload uses the same bold digital style. GetSafeContent receives "--" as
        /// its fallback text.
        /// </summary>
        public static TextBlock GetDefaultDigitalTextBlock(string content, Brush brush, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center, TextAlignment textAlignment = TextAlignment.Left)
        {
            return new TextBlock()
            {
                Foreground = brush,
                Text = content.GetSafeContent(NO_DATA_STRING),
                FontFamily = FontConst.DefaultDigitalFontFamily,
                FontSize = 14,
                FontWeight = FontWeights.Bold,
                HorizontalAlignment = horizontalAlignment,
                TextAlignment = textAlignment,
            };
        }

        /// <summary>
        /// Plain text cell at size 13 in the default font. GetSafeContent is given the same "--"
        /// fallback.
        /// </summary>
        public static TextBlock GetDefaultTextBlock(string content, Brush brush, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center, TextAlignment textAlignment = TextAlignment.Left)
        {
            return new TextBlock()
            {
                Foreground = brush,
                Text = content.GetSafeContent(NO_DATA_STRING),
                FontSize = 13,
                HorizontalAlignment = horizontalAlignment,
                TextAlignment = textAlignment,
            };
        }

        /// <summary>
        /// Cleared while a drop-down is open, so the wheel is not forwarded during that time.
        /// </summary>
        private bool EnableScroll = true;
        private void PART_List_Subcompany_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (EnableScroll)
            {
                // A copy with the same device, timestamp and delta is raised as the bubbling
                // MouseWheel event from root_grid. This lets root_grid and its ancestors react to
                // wheel input that began over the subsidiary list.
                var args = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                args.RoutedEvent = MouseWheelEvent;
                args.Source = root_grid;
                root_grid.RaiseEvent(args);

            }
        }
        /// <summary>
        /// Shows the given message exactly as passed, with no placeholder fallback, at size 14.
        /// </summary>
        public static TextBlock GetDefaultNoDataTextBlock(string noDataTip, Brush brush, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Center, TextAlignment textAlignment = TextAlignment.Left)
        {
            return new TextBlock()
            {
                Foreground = brush,
                Text = noDataTip,
                FontSize = 14,
                HorizontalAlignment = horizontalAlignment,
                TextAlignment = textAlignment,
            };
        }
        private void DropDownToggleButton_IsDropDownChanged(object sender, GenericRoutedEventArgs<bool> e)
        {
            // The event value is true while the drop-down is open, which turns wheel forwarding
            // off until it closes.
            EnableScroll = !e.Value;
        }
    }
}
