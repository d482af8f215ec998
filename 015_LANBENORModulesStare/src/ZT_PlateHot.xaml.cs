/*
 * Shows a ranked list of plates in mygridHotBlock and the member stocks of a chosen plate in
 * gridHotBlock_All, with grid styles that follow the quote level. InitData loads the daily-hottest
 * ranking once, and Btn_Click reloads mygridHotBlock with the ranking named in the clicked
 * RadioButton's Tag. One selection handler loads the selected plate's stocks into
 * gridHotBlock_All. Another records the snapshot and gridHotBlock_All's list and raises
 * StockChanged while loaded; both handlers update OwnPlate, and double-clicking sends the row to
 * the IndividualShare module.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LANBENOR.Core;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// ZT_PlateHot.xaml 的交互逻辑
    /// </summary>
    public partial class ZT_PlateHot : UserControl, ITabItemStockNotification
    {
        #region 属性
        private MQuote _mQuote;
        private List<MQuote> _mQuotes;
        #endregion
        public event GenericRoutedEventHandler<MQuote> StockChanged;
        /// <summary>
        /// Guards InitData so that the daily-hottest ranking is requested only on the first call.
        /// </summary>
        private bool isFirst = true;

        public ZT_PlateHot()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps a single subscription even if it was
            // already attached.
            DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;
            DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
            // The handler is held only while the control is in the visual tree; on reload the
            // styles are refreshed in case the level changed meanwhile.
            this.Loaded += (s, e) =>
            {
                DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;
                DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
                SetTemplate();
            };
            this.Unloaded += (s, e) => DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;

            // SetTemplate queues its work, so this style assignment runs on a later dispatcher
            // pass; isConstructor true skips reapplying the templates.
            this.SetTemplate(true);

            mygridHotBlock.AppliedTemplate += mygridHotBlock_AppliedTemplate;
            gridHotBlock_All.AppliedTemplate += gridHotBlock_All_AppliedTemplate;
        }

        public MQuote mQuote
        {
            get { return _mQuote; }
            set { _mQuote = value; }
        }

        public List<MQuote> mQuotes
        {
            get { return _mQuotes; }
            set { _mQuotes = value; }
        }

        void DataCenterContext_QuoteLevelChanged(QuoteLevelEventArgs obj)
        {
            // SetTemplate dispatches its own work, so no BeginInvoke is needed here.
            SetTemplate();
        }

        void Btn_Click(object sender, RoutedEventArgs e)
        {
            RadioButton btn = sender as RadioButton;

            SEC_QUOTE_PCSORT_SET sType;
            // Enum.TryParse accepts either the member name or its numeric value from Tag; a sender
            // that is not a RadioButton, or a Tag that does not parse, does nothing.
            if (btn != null && Enum.TryParse(btn.Tag.ToString(), out sType))
            {
                //读取
                Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(sType, mygridHotBlock, 0, 0);
            }
        }

        void gridHotBlock_All_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Loads the stocks of the selected plate code into gridHotBlock_All.
            Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(e.QuoteSnapshot.SecCode, gridHotBlock_All, string.Empty);
            OwnPlate.UpdateOwnPlate(e);
        }

        void gridHotBlock_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare,
                new MMsgContent(e.QuoteSnapshot, SenderType.CrossLingModuleID, e.StockList));
        }

        void gridHotBlock_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // Recording and StockChanged happen only while the control is loaded; OwnPlate is
            // updated in either case.
            if (this.IsLoaded)
            {
                mQuote = e.QuoteSnapshot;
                mQuotes = gridHotBlock_All.ItemSource;

                if (StockChanged != null)
                    StockChanged(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            }
            OwnPlate.UpdateOwnPlate(e);
        }

        /// <summary>
        /// 初始化时获取当天数据
        /// </summary>
        public void InitData()
        {
            // Later calls do nothing, so a ranking chosen through Btn_Click is not overwritten.
            if (isFirst)
            {
                Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(SEC_QUOTE_PCSORT_SET.SEC_QUOTE_PC_ORDER_DAILYHOTEST, mygridHotBlock, 0, 0,false);
                isFirst = false;
            }
        }

        /// <summary>
        /// 热门板块定制列表样式
        /// </summary>
        public void SetTemplate(bool isConstructor = false)
        {
            // The whole body is queued on the dispatcher, so the styles change only after the
            // caller returns.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // Level1 uses the base pair of styles and every other level uses the _Level2 pair,
                // one style for each grid.
                if(DataCenterContext.QuoteLevel== QuoteLevel.Level1)
                {
                    mygridHotBlock.Style = this.FindResource("AIQuoteGridStyle_HotPlate") as Style;
                    gridHotBlock_All.Style = this.FindResource("AIQuoteGridStyle_PlateHot") as Style;
                }
                else
                {
                    mygridHotBlock.Style = this.FindResource("AIQuoteGridStyle_HotPlate_Level2") as Style;
                    gridHotBlock_All.Style = this.FindResource("AIQuoteGridStyle_PlateHot_Level2") as Style;
                }

                // Templates are reapplied only outside construction and while visible; otherwise
                // the grids keep just the new style.
                if ((!isConstructor) && (this.IsVisible == true))
                {
                    this.mygridHotBlock.ApplyTemplateSetVisible(true);
                    this.gridHotBlock_All.ApplyTemplateSetVisible(true);
                }
            }));
        }

        void mygridHotBlock_AppliedTemplate()
        {
            // A new right-click menu helper is attached each time this grid's template is applied.
            new MouseRightMenuHelperEx<MQuote>(mygridHotBlock, false);
        }

        void gridHotBlock_All_AppliedTemplate()
        {
            new MouseRightMenuHelperEx<MQuote>(gridHotBlock_All, false);
        }
    }
}
