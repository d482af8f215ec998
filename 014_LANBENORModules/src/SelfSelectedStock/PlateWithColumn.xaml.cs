/*
 * A WPF panel that shows the self-selected stock groups as PlateTemplate panels, four per page.
 * Setting OwnerPanel calls SetValue, which subscribes to SelfStockUpdated and runs InitQuote.
 * InitQuote rebuilds the cached group list, and SetPageData then builds the templates for the
 * current page. Later stock updates are merged into the cached lists or trigger a full reload, and
 * quote-level changes restyle every shown grid. ClosePlateWithColum disposes the templates, resets
 * paging and unsubscribes, so the next OwnerPanel assignment starts from scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;

using System.Collections.Concurrent;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.SelfSelectedStock
{
    public partial class PlateWithColumn : System.Windows.Controls.UserControl
    {
        private MQuote _curr;
        private List<MQuote> _vMQuote;
        private string _selfGroupGuid = string.Empty;
        private UIElement _selfStock;
        private UIElement _parent;
        private List<GroupInfo> _pVGroupInfo;//当前自选板块分组列表
        /// <summary>
        /// One-based page number. Page p covers group indexes (p-1)*4 up to p*4-1.
        /// </summary>
        private int _pageIndex = 1;
        private int _pageSize = 4;
        private int _pageCount;

        public EventHandler<QuoteEventArgs> Selected;

        /// <summary>
        /// 打开本面板的自选股主面板；设置时载入自选股分组
        /// </summary>
        public static readonly DependencyProperty OwnerPanelProperty = DependencyProperty.Register("OwnerPanel", typeof(UIElement), typeof(PlateWithColumn),
            new PropertyMetadata(null, (d, e) =>
            {
                // Only a non-null UIElement loads data. The owner is passed as both the self-stock
                // panel and the parent.
                if (e.NewValue is UIElement owner)
                {
                    ((PlateWithColumn)d).SetValue(owner, owner);
                }
            }));

        /// <summary>
        /// 板块标定数据
        /// </summary>
        public MQuote Quote
        {
            get { return _curr; }
            set { _curr = value; }
        }

        /// <summary>
        /// 自选股数据
        /// </summary>
        public List<MQuote> Quotes
        {
            get { return _vMQuote; }
            set { _vMQuote = value; }
        }

        /// <summary>
        /// 自选股分组唯一标识
        /// </summary>
        public string SelfGroupGuid
        {
            get { return _selfGroupGuid; }
            set { _selfGroupGuid = value; }
        }

        public PlateWithColumn()
        {
            InitializeComponent();
            // The static event keeps this handler, and no code shown here removes it.
            DataCenterContext.QuoteLevelChanged += OnQuoteLevelChanged;
        }

        private void OnQuoteLevelChanged(QuoteLevelEventArgs e)
        {
            // The event is queued on this control's Dispatcher, so the template children are read
            // and restyled on the UI thread.
            Dispatcher.BeginInvoke(new Action(RefreshTemplates));
        }

        private void RefreshTemplates()
        {
            var children = templateGrid.Children;
            if (children != null && children.Count > 0)
            {
                foreach (var child in children)
                {
                    var template = child as PlateTemplate;
                    if (template != null && template.quoteGrid != null)
                    {
                        // isConstructor is false, so a visible panel also gets
                        // ApplyTemplateSetVisible(true). The menu is then rebuilt as new when the
                        // template has no Guid.
                        SetTemplate(template.quoteGrid, false);
                        var isNew = string.IsNullOrEmpty(template.Guid);
                        template.AddMenu(template.quoteGrid, isNew);
                    }
                }
            }
        }

        /// <summary>
        /// The Simple quote level uses the compact "plateWithColumnQuoteGrid" style. Every other
        /// level uses the default AIQuoteGrid style.
        /// </summary>
        public void SetTemplate(AIQuoteGrid grid, bool isConstructor = false)
        {
            //使用简洁版自选股模版
            if (DataCenterContext.QuoteLevel == QuoteLevel.Simple)
            {
                grid.Style = FindResource("plateWithColumnQuoteGrid") as System.Windows.Style;
            }
            else
            {
                grid.Style = FindResource(typeof(AIQuoteGrid)) as Style;
            }

            // SetPageData passes true here, so freshly created grids only receive the style.
            if (isConstructor==false && IsVisible == true)
            {
                grid.ApplyTemplateSetVisible(true);
            }
        }

        /// <summary>
        /// Merges one group change into the cached _pVGroupInfo. Updates arriving before InitQuote
        /// has built the cache, or after close has cleared it, are ignored.
        /// </summary>
        private void OnSelfStockUpdated(CommandEnum command, LANBENOR.Model.GroupInfo group)
        {
            if (group == null) { return; }
            if (_pVGroupInfo == null || _pVGroupInfo.Count <= 0)
            {
                return;
            }
            GroupInfo pGp;
            if (group.sGroupId == null)
            {
                pGp = _pVGroupInfo.Find(g => g.sGroupId == null);
            }
            else
            {
                pGp = _pVGroupInfo.Find(g => g.sGroupId == group.sGroupId);
            }
            // An unknown or deleted group cannot be patched in place, so the whole list is
            // reloaded.
            if (pGp == null)
            {
                InitQuote();
                return;
            }
            if (pGp.isDel == true)
            {
                InitQuote();
                return;
            }

            // Add appends only codes not already present, matched by sDtSecCode. Delete removes
            // the first match for each code. Both edit the cached list without rebuilding the
            // page's templates.
            if (CommandEnum.Add == command)//修改分组
            {
                foreach (var tmp in group.vProSecInfo)
                {
                    if (pGp.vProSecInfo.FirstOrDefault(item => item.sDtSecCode == tmp.sDtSecCode) == null)
                    {
                        pGp.vProSecInfo.Add(tmp);
                    }
                }
            }
            else if (CommandEnum.Delete == command)
            {
                foreach (var tmp in group.vProSecInfo)
                {
                    var index = pGp.vProSecInfo.FindIndex(item => item.sDtSecCode == tmp.sDtSecCode);
                    if (index >= 0)
                    {
                        pGp.vProSecInfo.RemoveAt(index);
                    }
                }
            }
            else
            {
                InitQuote();
            }
        }

        /// <summary>
        /// Each call adds another SelfStockUpdated handler. ClosePlateWithColum removes one.
        /// </summary>
        public void SetValue(UIElement selfStock, UIElement parent)
        {
            var data = DataCenterContext.Get<IBaseData>();
            data.SelfStockUpdated += OnSelfStockUpdated;

            _selfStock = selfStock;
            _parent = parent;

            InitQuote();
        }

        /// <summary>
        /// Resets to page 1 and rebuilds the group list. If the data center has no security or
        /// group list, nothing is rebuilt and the current templates stay.
        /// </summary>
        private void InitQuote()
        {
            _pageIndex = 1;
            _pageSize = 4;
            // Index securities are left out of the all-stocks group. Non-deleted groups are sorted
            // by iOrder, highest first.
            var groupData = DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vProSecInfo?.Where(item => item.StockType != E_SEC_TYPE.E_ST_INDEX).ToList();
            var groupList = DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vGroupInfo?.Where(g => g.isDel == false).OrderByDescending(g => g.iOrder).ToList();
            #region 初始化板块
            if (groupData != null && groupList != null)
            {
                foreach (var item in groupList)
                {
                    // ToList copies references, so these are the data center's own GroupInfo
                    // objects. Their vProSecInfo is rewritten in place from the non-deleted
                    // vGroupSecInfo entries, keeping only the code.
                    item.vProSecInfo.Clear();
                    if (item.vGroupSecInfo != null)
                    {
                        foreach (var pItem in item.vGroupSecInfo)
                        {
                            if (pItem.isDel == false)
                            {
                                var tp = new ProSecInfo();
                                tp.sDtSecCode = pItem.sDtSecCode;
                                item.vProSecInfo.Add(tp);
                            }
                        }
                    }
                }
                // A synthetic all-stocks group with an empty-string id always sits at index 0, so
                // the group count is at least one here.
                groupList.Insert(0, new GroupInfo(string.Empty) { sGroupName = "自选股" });
                groupList[0].vProSecInfo.AddRange(groupData);
                _pVGroupInfo = new List<GroupInfo>(groupList);

                // This is a ceiling division. For example, 6 groups with page size 4 gives 6 % 4 =
                // 2, so the count is 6 / 4 + 1 = 2 pages.
                _pageCount = _pVGroupInfo.Count % _pageSize == 0 ? _pVGroupInfo.Count / _pageSize : (_pVGroupInfo.Count / _pageSize) + 1;
                pageCountText.Text = _pageCount.ToString();

                SetPageData();
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds the grid for _pageIndex. InitPlateValue first disposes and removes the previous
        /// templates.
        /// </summary>
        private void SetPageData()
        {
            if (_pVGroupInfo != null)
            {
                if (_pVGroupInfo.Count == 0) return;
                InitPlateValue();
                // The pager shows only when there are more groups than fit on one page.
                if (_pVGroupInfo.Count <= 4)
                {
                    pagerPanel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    pagerPanel.Visibility = Visibility.Visible;
                }
                currentPageText.Text = _pageIndex.ToString();
                // For 6 groups on page 2, start = 4 and end = 8. Indexes 4 and 5 get real groups,
                // and 6 and 7 get empty placeholders.
                var start = _pageIndex == 1 ? 0 : (_pageIndex - 1) * 4;
                var end = _pageIndex == 1 ? _pageSize : _pageIndex * 4;
                var isSelected = false;
                for (var i = start; i < end; i++)
                {
                    // Only global index 0, the all-stocks group on page 1, starts selected.
                    if (i == 0)
                    {
                        isSelected = true;
                    }
                    else
                    {
                        isSelected = false;
                    }
                    PlateTemplate tm = new PlateTemplate();
                    // Slots past the last group are filled with an empty "自选股" placeholder, so
                    // every page shows four panels.
                    if (i > _pVGroupInfo.Count - 1)
                    {
                        tm.InitData(new List<MQuote>(), "自选股", false, null, true, false);
                    }
                    else if (i == start)
                    {
                        tm.InitData(GetMQuote(_pVGroupInfo[i].vProSecInfo), _pVGroupInfo[i].sGroupName, isSelected, _pVGroupInfo[i].sGroupId, false, true);
                    }
                    else
                    {
                        tm.InitData(GetMQuote(_pVGroupInfo[i].vProSecInfo), _pVGroupInfo[i].sGroupName, isSelected, _pVGroupInfo[i].sGroupId, false, false);
                    }
                    tm.Selected += OnPlateSelected;
                    SetTemplate(tm.quoteGrid, isConstructor: true);
                    templateGrid.Children.Add(tm);
                }
            }
        }

        private void OnPlateSelected(object sender, QuoteEventArgs e)
        {
            if (e == null || e.QuoteSnapshot == null) { return; }
            // A missing snapshot is filled from QuoteCore by security code before it is passed to
            // OwnPlate.
            if (e.QuoteSnapshot.Snapshot == null) { e.QuoteSnapshot.Snapshot = QuoteCore.GetQuote(e.QuoteSnapshot.SecCode); }
            OwnPlate.UpdateOwnPlate(e, false);

            var dispatcher = this.Dispatcher;
            dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
            }));
        }

        /// <summary>
        /// Builds one MQuote per security code. A null list yields an empty list.
        /// </summary>
        private List<MQuote> GetMQuote(List<ProSecInfo> sciList)
        {
            var result = new List<MQuote>();
            sciList?.ForEach(sci => result.Add(new MQuote(sci.sDtSecCode)));
            return result;
        }

        /// <summary>
        /// Toggles the left column. Collapsing it sets width 0 and turns the expand button 180
        /// degrees about its centre. Expanding restores a 3* width with a 325-pixel minimum and no
        /// rotation.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // For a star width, Value is the star factor, so the open 3* column reads 3 and counts
            // as open.
            if (leftColumnDefinition.Width.Value > 0)
            {
                leftColumnDefinition.Width = new GridLength(0, GridUnitType.Pixel);
                leftColumnDefinition.MinWidth = 0;
                expandButton.RenderTransformOrigin = new Point(0, 0);
                var rt = new RotateTransform(180);
                rt.CenterX = expandButton.Width / 2;
                rt.CenterY = expandButton.Height / 2;
                var tf = new TransformGroup();
                tf.Children.Add(rt);
                expandButton.RenderTransform = tf;
            }
            else
            {
                expandButton.RenderTransformOrigin = new Point(0, 0);
                var rt = new RotateTransform(0);
                rt.CenterX = expandButton.Width / 2;
                rt.CenterY = expandButton.Height / 2;
                var tf = new TransformGroup();
                tf.Children.Add(rt);
                expandButton.RenderTransform = tf;
                leftColumnDefinition.Width = new GridLength(3, GridUnitType.Star);
                leftColumnDefinition.MinWidth = 325;
            }
        }

        private void btnStock_Click(object sender, RoutedEventArgs e)
        {
            ClosePlateWithColum();
        }

        public void ClosePlateWithColum()
        {
            // Templates are disposed before the panel is hidden, so their timers stop. The cache
            // is then cleared, which makes late stock updates return early.
            InitPlateValue();
            this.Visibility = System.Windows.Visibility.Collapsed;
            // Cleared so the next open sets the owner again and reloads the groups.
            ClearValue(OwnerPanelProperty);
            _pageIndex = 1;
            _pVGroupInfo = null;
            _pageCount = 0;

            var data = DataCenterContext.Get<IBaseData>();
            data.SelfStockUpdated -= OnSelfStockUpdated;
        }

        /// <summary>
        /// Each PlateTemplate's timer is stopped before the child is dropped from the grid.
        /// </summary>
        private void InitPlateValue()
        {
            foreach (var tmp in templateGrid.Children)
            {
                var temp = tmp as PlateTemplate;
                if (temp != null)
                {
                    temp.DisposeTimer();
                }
            }
            templateGrid.Children.Clear();
        }

        /// <summary>
        /// Goes back one page. Page 1 is the lower bound.
        /// </summary>
        private void btnDownPage_Click(object sender, RoutedEventArgs e)
        {
            if (_pageIndex == 1)
            {
                return;
            }
            _pageIndex--;
            SetPageData();
        }

        /// <summary>
        /// Goes forward one page until _pageCount.
        /// </summary>
        private void btnUpPage_Click(object sender, RoutedEventArgs e)
        {
            if (_pageIndex == _pageCount)
            {
                return;
            }
            _pageIndex++;
            SetPageData();
        }
    }
}
