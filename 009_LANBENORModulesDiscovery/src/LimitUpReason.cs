/*
 * Shows a stock's limit-up reason in wrapped text. SetData clears the text at once and then asks
 * the limit service for that stock's deduction. The reply is shown on the UI thread, but only if
 * the same stock is still selected.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using System;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 个股涨停原因：按代码查询涨停推演，显示连板与原因；无个股时清空
    /// </summary>
    public class LimitUpReason : UserControl
    {
        private readonly TextBlock _text = new TextBlock { TextWrapping = System.Windows.TextWrapping.Wrap };

        private string _secCode;

        public LimitUpReason()
        {
            Content = _text;
        }

        public void SetData(MQuote quote, DateTime date)
        {
            // Clearing first means the previous stock's reason never stays up while a new request
            // is pending. With no stock, the text stays empty.
            _secCode = quote?.SecCode;
            _text.Text = string.Empty;
            if (string.IsNullOrEmpty(_secCode))
                return;
            // A local copy is captured so the callback compares against the code it asked for, not
            // whatever _secCode becomes later.
            var code = _secCode;
            DataCenterContext.Get<IStockLimitService>().GetLimitDeduceStock(new LimitDeduceStockReq { sDtSecCode = code }, rsp =>
            {
                // A failed or empty reply leaves the text empty.
                if (rsp == null || rsp.ErrorCode != 0 || rsp.Data == null)
                    return;
                // The consecutive-limit text, when present, goes on the first line and the reason
                // on the second; otherwise only the reason is shown.
                var text = string.IsNullOrEmpty(rsp.Data.sMDayNLimit) ? rsp.Data.sReason : rsp.Data.sMDayNLimit + "\r\n" + rsp.Data.sReason;
                // A reply for a stock no longer shown is dropped.
                Dispatcher.BeginInvoke(new Action(() => { if (_secCode == code) _text.Text = text; }));
            });
        }
    }
}
