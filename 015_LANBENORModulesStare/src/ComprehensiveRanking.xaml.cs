using System.Collections.Generic;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Modules.Stare.Model;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 更佳选股: the rank lists (change, speed, appointment, amplitude, volume ratio, amount), each a
    /// RankPanle asking the server for its top ten.
    /// </summary>
    public partial class ComprehensiveRanking : UserControl, ITabItemStockNotification
    {
        private bool isFirstLoad = true;

        public ComprehensiveRanking()
        {
            this.InitializeComponent();
        }

        public event GenericRoutedEventHandler<MQuote> StockChanged;

        public MQuote mQuote { get; set; }

        public List<MQuote> mQuotes { get; set; }

        /// <summary>
        /// Fills the panels on the first showing of the tab.
        /// </summary>
        public void InitData()
        {
            if (!isFirstLoad) return;
            isFirstLoad = false;

            changePctPanel.SetData(RankType.ChangePct, header: "涨幅排名");
            changePctPanel.Init(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG);

            var speeds = new List<RankGroupModel>
            {
                new RankGroupModel("5分钟涨速", RankType.ChangePctMin5),
                new RankGroupModel("10分钟涨速", RankType.ChangePctMin10),
                new RankGroupModel("15分钟涨速", RankType.ChangePctMin15),
            };
            speedPanel.SetData(RankType.ChangePctMin5, speeds);
            speedPanel.Init(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_5MIN_CHANGE_SEEP);

            appointmentPanel.SetData(RankType.Appointment, header: "委比排名");
            appointmentPanel.Init(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_APPOINTMENT);

            amplitudePanel.SetData(RankType.Amplitude, header: "振幅排名");
            amplitudePanel.Init(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHANGE_DIFF);

            volRatioPanel.SetData(RankType.VolRatio, header: "量比排名");
            volRatioPanel.Init(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_VOLUMERATIO);

            totalAmountPanel.SetData(RankType.TotalAmount, header: "成交额排名");
            totalAmountPanel.Init(SEC_QUOTE_PCSORT_FIELD.E_SQPCD_AMOUT);
        }

        /// <summary>
        /// A jump to this tab carries the market set; every panel reloads for it.
        /// </summary>
        public void OnCrosslinkedMsg(SEC_QUOTE_PCSORT_SET? sortSet)
        {
            if (sortSet == null) return;
            InitData();
            foreach (IRankPanle panel in new IRankPanle[] { changePctPanel, speedPanel, appointmentPanel, amplitudePanel, volRatioPanel, totalAmountPanel })
            {
                panel.Refresh(sortSet.Value);
            }
        }
    }
}
