/*
 * Wraps the big-reminder control as a stock info view. Init and ClearData pass the security code
 * on to Uc_BigReminder and keep a copy in SecCode. RequestGuid is read live from that control.
 */
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 交易提示: the stock's big-event reminders.
    /// </summary>
    public partial class TradingTips : AIF10Content, IStockInfo
    {
        public TradingTips()
        {
            InitializeComponent();
        }

        public string SecCode { get; set; }

        public string RequestGuid => Uc_BigReminder.RequestGuid;

        public void Init(string secCode)
        {
            SecCode = secCode;
            Uc_BigReminder.Init(secCode);
        }

        public void ClearData()
        {
            SecCode = string.Empty;
            Uc_BigReminder.ClearData();
        }
    }
}
