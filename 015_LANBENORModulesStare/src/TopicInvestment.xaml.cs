/*
 * Module page that combines the chart, top and list child controls and starts each of them once,
 * when the page first loads. Loaded can fire again whenever the page is re-added to the visual
 * tree, so InitData makes the three child InitData calls only while isFirstLoad is set and then
 * clears it.
 */
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// TopicInvestment.xaml 的交互逻辑
    /// </summary>
    public partial class TopicInvestment : LANBENOR.DataCenter.AIModuleBase, ITabItemStockNotification
    {
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        public TopicInvestment() : this(ModuleIdEnum.Stare_TopicInvestment, null)
        {
        }

        public TopicInvestment(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            this.InitializeComponent();
            this.Loaded += Component_Loaded;
            this.SetSingletonID(windowId);
        }

        private void Component_Loaded(object sender, RoutedEventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// Crosslinked messages are ignored by this module.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        public void InitData()
        {
            if (isFirstLoad)
            {
                this.chart.InitData();
                this.top.InitData();
                this.list.InitData();
                isFirstLoad = false;
            }
        }
    }
}
