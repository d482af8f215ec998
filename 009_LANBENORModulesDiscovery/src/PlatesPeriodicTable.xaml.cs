/*
 * Shows a ranked list of hot market blocks and a horizontal strip of top block groups, each with
 * its leading stocks, and keeps the two in step. A period property, a calc-type combo box and
 * block-type radio buttons each call InitData, which asks IStockLimitService for hot blocks and
 * rebuilds the list on the UI dispatcher. Dictionary_TopsThree is shared state keyed by stock
 * code: loads set entries to 2, and choosing a hot block rewrites them to 1 or 3. Clicking a
 * leading stock selects its hot block, and double-clicking a hot block sends its code to the
 * K-line module.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Linq;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// Interaction logic for PlatesPeriodicTable.xaml
    /// </summary>
    public partial class PlatesPeriodicTable : UserControl
    {
        /// <summary>
        /// Period defaults to DayCalc; WPF raises the change callback only when the value actually
        /// changes, so the initial default does not load data by itself.
        /// </summary>
        public static readonly DependencyProperty PeriodProperty =
           DependencyProperty.Register("Period", typeof(E_CALC_PERIOD), typeof(PlatesPeriodicTable), new PropertyMetadata(E_CALC_PERIOD.DayCalc, PeriodChanged));

        public E_CALC_PERIOD Period
        {
            get { return (E_CALC_PERIOD)GetValue(PeriodProperty); }
            set { SetValue(PeriodProperty, value); }
        }

        /// <summary>
        /// Reloads the hot list for the new period without passing a selection, so InitHot clears
        /// the current hot-block selection.
        /// </summary>
        private static void PeriodChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is E_CALC_PERIOD)
            {
                E_CALC_PERIOD period = (E_CALC_PERIOD)e.NewValue;
                if (d is PlatesPeriodicTable ptt)
                {
                    ptt.InitData(period);
                }
            }
        }

        /// <summary>
        /// Calc_Type and Block_Type hold the current filter and every reload reads them, so they
        /// must be updated before InitData is called, as the two selection handlers do.
        /// </summary>
        private E_BLOCK_CALC_TYPE calc_type;

        protected E_BLOCK_CALC_TYPE Calc_Type
        {
            get { return calc_type; }
            set { calc_type = value; }
        }

        private BLOCK_TYPE block_type;

        protected BLOCK_TYPE Block_Type
        {
            get { return block_type; }
            set { block_type = value; }
        }

        /// <summary>
        /// Keyed by the stock code of a leading stock; the code writes 2 on load and 1 or 3 when a
        /// hot block is chosen. Entries are added and overwritten, and the dictionary is cleared
        /// only when InitTop gets a failed reply.
        /// </summary>
        private Dictionary<string, int> tops_three;

        protected Dictionary<string, int> Dictionary_TopsThree
        {
            get { return tops_three; }
            set { tops_three = value; }
        }

        public PlatesPeriodicTable()
        {
            InitializeComponent();
            // The collections are created before InitViews, which hands them to the controls as
            // ItemsSource.
            TopGroups = new ObservableCollection<HotBlockModel>();
            TopBlockGroupSource = new ObservableCollection<TopBlockGroupModel>();
            DataTimes = new ObservableCollection<string>();
            Dictionary_TopsThree = new Dictionary<string, int>();

            // These defaults match index 0 of cbCalcType and the caption that Cb_Checked maps to
            // EFFECTIVE.
            Calc_Type = E_BLOCK_CALC_TYPE.BLOCK;
            Block_Type = BLOCK_TYPE.EFFECTIVE;

            InitViews();

        }

        /// <summary>
        /// init ui.
        /// </summary>
        private void InitViews()
        {
            // Index 0 maps to BLOCK and index 1 to HLTZ in CbCalcType_SelectionChanged, so the
            // order of these strings must stay in step with that handler.
            cbCalcType.ItemsSource = new List<string>() { "BLOCK", "HLTZ" };
            cbCalcType.SelectedIndex = 0;
            // The handler is attached after SelectedIndex is set, so the initial selection does
            // not trigger a reload.
            cbCalcType.SelectionChanged += CbCalcType_SelectionChanged;

            //init check block
            var ss = wContainer.Children.Cast<RadioButton>().ToList();
            // Cast needs every child of wContainer to be a RadioButton, otherwise it throws
            // InvalidCastException; each button reloads through Cb_Checked when it becomes
            // checked.
            ss.ForEach((item) => item.Checked += Cb_Checked);

            hotGroupControl.ItemsSource = TopGroups;
            dataTime.ItemsSource = TopBlockGroupSource;
            Topgroup1.ItemsSource = DataTimes;
        }

        /// <summary>
        /// 板块表现页与其它页共用涨停分析的视图模型
        /// </summary>
        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            this.DataContext = viewModel;
        }

        /// <summary>
        /// update quote.
        /// </summary>
        public void UpdateQuoteData()
        {
            // Unlike InitData, this passes the selected hot block, so a refresh keeps that
            // selection if the block is still in the new list.
            InitHot(Calc_Type, Block_Type, Period, hotGroupControl.SelectedItem as HotBlockModel);
        }

        private void CbCalcType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any index other than 1, including -1 when nothing is selected, falls back to BLOCK.
            if (cbCalcType.SelectedIndex == 1)
            {
                Calc_Type = E_BLOCK_CALC_TYPE.HLTZ;
            }
            else
            {
                Calc_Type = E_BLOCK_CALC_TYPE.BLOCK;
            }

            InitData(Period);
        }

        private void Cb_Checked(object sender, RoutedEventArgs e)
        {
            // Maps the checked button's caption to a block type; an unrecognised caption falls
            // into default and selects ALL. Only Checked is handled, so unchecking a button does
            // not reload.
            RadioButton current = sender as RadioButton;
            if(current != null && current.Content is string)
            {
                switch(current.Content as string)
                {
                    case "今日":
                        Block_Type = BLOCK_TYPE.EFFECTIVE;
                        break;
                    case "概念":
                        Block_Type = BLOCK_TYPE.CONCEPT;
                        break;
                    case "行业":
                        Block_Type = BLOCK_TYPE.INDUSTRY;
                        break;
                    case "全部":
                    default:
                        Block_Type = BLOCK_TYPE.ALL;
                        break;
                }

                InitData(Period);
            }
        }

        /// <summary>
        /// The parameter defaults to DayCalc, so a call with no argument ignores the Period
        /// property.
        /// </summary>
        public void InitData(E_CALC_PERIOD period = E_CALC_PERIOD.DayCalc)
        {
            InitHot(Calc_Type, Block_Type, period);
        }

        /// <summary>
        /// Builds the request from the enum values cast to int and handles the reply on the UI
        /// dispatcher. A failed reply or an empty vecHotBlock leaves the list, the selection and
        /// Dictionary_TopsThree unchanged.
        /// </summary>
        protected void InitHot(E_BLOCK_CALC_TYPE calc_type, BLOCK_TYPE type, E_CALC_PERIOD calc_period, HotBlockModel selected = null)
        {
            HotBlockReq hotBlockReq = new HotBlockReq
            {
                eBlockCalcType = (int)calc_type,
                eBlockType = (int)type,
                eCalcPeriod = (int)calc_period,
                bNew = true,
                bSt = true
            };

            DataCenterContext.Get<IStockLimitService>().GetHotBlock(hotBlockReq, (result) =>
            {
                // The service answers through a callback, and the list box and its collections
                // belong to the UI thread, so the work is posted to the Dispatcher.
                this.Dispatcher.BeginInvoke(() =>
                {
                    if (result.Code == E_SERV_STATUS_TYPE.SRV_ST_SUCCESS && result.Data != null)
                    {
                        List<HotBlock> tmp = result.Data.vecHotBlock;
                        if (tmp != null && tmp.Count > 0)
                        {
                            int total = tmp.Count;

                            List<HotBlockModel> show = tmp.Select(item =>
                            {
                                return new HotBlockModel(item.secCode)
                                {
                                    BlockId = item.iBlockId,
                                    BlockType = item.eBlockType,
                                    Name = item.blockName,
                                    PctChange = item.entityCalcInfo.fDiffv,
                                    DealAmount = item.entityCalcInfo.iDealAmount,
                                    TopThreeBlock = item.vecTopThree.Select(t =>
                                    {
                                        // Percentage change from last and previous close: a last
                                        // price of 11 and a previous close of 10 give (11 - 10) /
                                        // 10 * 100 = 10.
                                        return new TopBlockModel(t.secCode)
                                        {
                                            Name = t.secName,
                                            BlockID = t.iBlockId,
                                            PctChange = (t.fLastPrice - t.fPreClosePrice) / t.fPreClosePrice * 100,
                                        };
                                    }).ToList()
                                };
                            }).ToList();

                            Action<TopBlockModel> InitLightTop = (topItem) =>
                            {
                                if (topItem != null) Dictionary_TopsThree[topItem.SecCode] = 2;
                            };

                            Action<TopBlockGroupModel> InitLightTops = (tops) =>
                            {
                                tops.Top_Groups.ForEach(InitLightTop);
                            };

                            // Matches on SecCode rather than by reference, because each reload
                            // builds new HotBlockModel objects.
                            Func<HotBlockModel, bool> func = (item) => item.SecCode == selected?.SecCode;

                            // With no previous selection, or one that is gone from the new list,
                            // every leading stock of every new block is marked 2, the list is
                            // padded and the selection cleared. Otherwise the matching block is
                            // reselected and the stocks of the current top groups are marked
                            // instead.
                            if (selected == null || false == show.Any(func))
                            {
                                show.ForEach((item) =>
                                {
                                    item.TopThreeBlock.ForEach(InitLightTop);
                                });

                                //四个题材
                                if (total < 4)
                                {
                                    // Pads the list to four entries with NDEFAULT placeholders: 1
                                    // real block gets 3 placeholders, and 4 or more get none.
                                    // Padding happens only in this branch.
                                    for (int i = 0; i < 4 - total; i++)
                                    {
                                        show.Add(new HotBlockModel("NDEFAULT"));
                                    }
                                }

                                this.hotGroupControl.SelectedItem = null;
                            }
                            else
                            {
                                this.hotGroupControl.SelectedItem = show.FirstOrDefault(func);
                                TopBlockGroupSource?.ToList().ForEach(InitLightTops);
                            }

                            // tmp refers to result.Data.vecHotBlock, so clearing it empties that
                            // list; show already holds its own models built from it.
                            tmp.Clear();
                            tmp = null;

                            // A new collection replaces the old one, so ItemsSource has to be
                            // reassigned to show it.
                            TopGroups = new ObservableCollection<HotBlockModel>(show);
                            // The list box shows the new collection, with the reselection made above.
                            this.hotGroupControl.ItemsSource = TopGroups;
                            // The selection is set again against the new items; with no match it
                            // becomes null.
                            this.hotGroupControl.SelectedItem = show.FirstOrDefault(func);
                            if(null!=TopGroups && 0<TopGroups.Count)
                            {
                                // Records an exposure bury point for each listed block, keyed by
                                // SecCode. Only the two names compared here are skipped, so an
                                // item with any other name is recorded.
                                foreach (HotBlockModel item in TopGroups)
                                {
                                    BuryPoint bp = new BuryPoint();
                                    bp.E_TYPE = E_BURYPOINT_TYPE.E_EXPOSURE;
                                    bp.E_MODULE = E_MODULE.PLATES_PERIODIC;
                                    if (item.Name != "偷偷上涨" && item.Name != "铁炉刚打")
                                    {
                                        bp.SAVE = true;
                                        bp.TypeName = "PlatesPeriodicTable.xaml";
                                        bp.NAME = "题材概念模块曝光数据";
                                        bp.TAGNAME = item.SecCode;
                                        bp.DETAIL = item.Name;
                                        bp.KEY_ID = item.SecCode;
                                        BuryPointManager.Instance.AddBuriedPoint(bp);
                                    }
                                }
                            }
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Loads up to wantNum top block groups (22 by default, iDate 0) and rebuilds the
        /// horizontal strip. Unlike InitHot, a failed reply clears Dictionary_TopsThree and the
        /// strip, while a successful but empty reply leaves both untouched.
        /// </summary>
        protected void InitTop(E_BLOCK_CALC_TYPE calc_type, BLOCK_TYPE type, int wantNum = 22, HotBlockModel selected = null)
        {
            TopBlockReq req = new TopBlockReq
            {
                iDate = 0,
                iWantNum = wantNum,
                bNew = true,
                bSt = true,
                eBlockCalcType = (int)calc_type,
                eBlockType = (int)type,
            };

            DataCenterContext.Get<IStockLimitService>().GetTopBlock(req, (result) =>
            {
                this.Dispatcher.BeginInvoke(() =>
                {
                    if (result.Code == E_SERV_STATUS_TYPE.SRV_ST_SUCCESS && result.Data != null)
                    {
                        List<TopBlock> tmp = result.Data.vecTopBlock;
                        if (tmp != null && tmp.Count > 0)
                        {
                            List<TopBlockGroupModel> tops_all = tmp.Select((ti, i) => {
                                // DealAmount is divided by 10000 and shown with one decimal, so
                                // 123456 becomes 12.3 followed by the unit suffix.
                                TopBlockGroupModel tbgm = new TopBlockGroupModel(ti.secCode)
                                {
                                    BlockID = ti.iBlockId,
                                    DealAmount = string.Format("{0:F1}亿", ti.iDealAmount / 10000.0),
                                    Name = ti.blockName,
                                    PctChange = ti.fDiffv,
                                    Top_Groups = ti.vecTopThree.Select(item =>
                                    {
                                        return new TopBlockModel(item.secCode)
                                        {
                                            Name = item.secName,
                                            BlockID = item.iBlockId,
                                            PctChange = (item.fLastPrice - item.fPreClosePrice) / item.fPreClosePrice * 100,
                                        };
                                    }).ToList()
                                };
                                return tbgm;
                            }).ToList();//题材热度(block)

                            Action<TopBlockModel> InitLightTop = (topItem) =>
                            {
                                if (topItem != null) Dictionary_TopsThree[topItem.SecCode] = 2;
                            };

                            Action<TopBlockGroupModel> InitLightTops = (tops) =>
                            {
                                tops.Top_Groups.ForEach(InitLightTop);
                            };

                            // The selection is checked against the strip currently shown, before
                            // that strip is replaced.
                            if (selected == null || false == TopBlockGroupSource.Any((item) => item.SecCode == selected?.SecCode))
                            {
                                tops_all.ForEach((item) => {
                                    item.Top_Groups.ForEach(InitLightTop);
                                });

                                this.TopBlockGroupSource = new ObservableCollection<TopBlockGroupModel>(tops_all);
                                dataTime.ItemsSource = this.TopBlockGroupSource;
                            }
                            else {
                                // If the selected group is missing from the new data, the old
                                // group object is appended at the end so it stays in the strip; 22
                                // new groups plus the kept one make 23.
                                if (selected != null && false == tops_all.Any((item) => item.SecCode == selected?.SecCode))
                                {
                                    var sel_tops = TopBlockGroupSource.FirstOrDefault((item) => item.SecCode == selected?.SecCode);
                                    if (sel_tops != null) {
                                        tops_all.Add(sel_tops);
                                    }
                                }
                                this.TopBlockGroupSource = new ObservableCollection<TopBlockGroupModel>(tops_all);
                                // In this branch only the leading stocks in the rebuilt strip,
                                // including any appended group, are marked 2.
                                this.TopBlockGroupSource.ToList().ForEach(InitLightTops);
                                dataTime.ItemsSource = this.TopBlockGroupSource;
                            }
                        }
                    }
                    else
                    {
                        this.Dictionary_TopsThree.Clear();
                        if (null != this.TopBlockGroupSource) this.TopBlockGroupSource.Clear();
                    }
                });
            });
        }

        /// <summary>
        /// These collections are replaced rather than refilled on reload, so each replacement must
        /// be followed by reassigning the matching ItemsSource.
        /// </summary>
        private ObservableCollection<TopBlockGroupModel> TopBlockGroupSource
        {
            get;
            set;
        }

        private ObservableCollection<HotBlockModel> TopGroups
        {
            get;
            set;
        }

        private ObservableCollection<string> DataTimes
        {
            get;
            set;
        }

        private void Topgroup1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                // Only the first added item is used. If it is not a HotBlockModel, the cast gives
                // null and InitTopWithHotblockElse changes no entries.
                HotBlockModel selected = e.AddedItems[0] as HotBlockModel;
                InitTopWithHotblockElse(selected);
            }
        }

        /// <summary>
        /// For each leading stock in the strip that already has an entry, sets 1 when its code
        /// equals the chosen block's code and 3 otherwise. Stocks with no entry are not added, and
        /// a null p or a null strip leaves the dictionary untouched.
        /// </summary>
        private void InitTopWithHotblockElse(HotBlockModel p)
        {
            //Reset
            if (TopBlockGroupSource == null)
                return;

            Action<TopBlockModel> ResetInit = (topItem) =>
            {
                if (topItem != null && Dictionary_TopsThree.ContainsKey(topItem.SecCode) && null != p)
                {
                    if (topItem.SecCode == p.SecCode)
                        Dictionary_TopsThree[topItem.SecCode] = 1;
                    else
                        Dictionary_TopsThree[topItem.SecCode] = 3;
                }
            };

            TopBlockGroupSource.ToList().ForEach(t =>
            {
                t.Top_Groups.ForEach(ResetInit);
            });
        }

        private void Border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void Border_PreviewMouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // OriginalSource must itself be the Border carrying a TopBlockModel in its Tag, so
            // clicks that originate on child elements are ignored. A hot block with the same
            // SecCode becomes the selection; otherwise the selection is cleared.
            Border border = e.OriginalSource as Border;
            if (border != null && border.Tag is TopBlockModel)
            {
                TopBlockModel top = border.Tag as TopBlockModel;
                string seccode = top.SecCode;
                Action<TopBlockModel> action = (item) =>
                    {
                    };
                HotBlockModel b = TopGroups?.FirstOrDefault(item => item.SecCode == seccode);
                if (null != b)
                {
                    hotGroupControl.SelectedItem = b;
                }
                else
                {
                    var a = TopBlockGroupSource;
                    if (a != null)
                    {
                        TopBlockGroupSource?.ToList().ForEach(item =>
                        {
                            item.Top_Groups.ForEach(action);
                        });
                    }

                    hotGroupControl.SelectedItem = null;
                }
            }
        }

        private void hotGroup_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Hit-tests at the mouse position and walks up to the containing ListBoxItem, so a
            // double-click outside any item sends nothing.
            Point pt = e.GetPosition(this.hotGroupControl);
            HitTestResult result = VisualTreeHelper.HitTest(this.hotGroupControl, pt);
            ListBoxItem item = VisualTreeOper.FindVisualParent<ListBoxItem>(result.VisualHit, null);
            if (null != item)
            {
                var src = item.DataContext as HotBlockModel;
                if (null != src)
                {
                    // Wraps the block's code in a quote message and sends it to the K-line
                    // indicator module through the crosslink manager.
                    MMsgContent security = new MMsgContent(new MQuote(src.SecCode));
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndicatorKLineControl, security);
                }
            }
        }

        private void dataTime_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            ScrollViewer scrollViewer = VisualTreeOper.GetVisualChild<ScrollViewer>(sender as ItemsControl);
            if (scrollViewer != null)
            {
                // Wheel down (negative Delta) scrolls one line right and wheel up one line left,
                // turning vertical wheel input into horizontal scrolling.
                int i = e.Delta;
                if (i < 0)
                {
                    scrollViewer.LineRight();
                }
                if (i > 0)
                {
                    scrollViewer.LineLeft();
                }
            }
            // Marked handled even when no ScrollViewer is found, so the enclosing scroll area does
            // not also react to the wheel.
            e.Handled = true;
        }

        private void dataTime_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Mirrors the source's offsets, vertical onto scrollViewerSelf and horizontal onto the
            // first ScrollViewer inside Topgroup1, so the panels scroll together.
            ScrollViewer src = e.OriginalSource as ScrollViewer;
            if (null != src)
            {
                scrollViewerSelf.ScrollToVerticalOffset(src.VerticalOffset);
                ScrollViewer dataScrollViewer = VisualTreeOper.FindFirstVisualChild<ScrollViewer>(Topgroup1, string.Empty);
                if (null != dataScrollViewer)
                {
                    dataScrollViewer.ScrollToHorizontalOffset(src.HorizontalOffset);
                }
            }
        }
    }
}
