/*
 * Parses a key of the form prefix_code and, when the prefix is the stock tool detail task name,
 * sends a quote carrying that code to that task on the UI dispatcher.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Threading;
namespace LANBENOR.Modules.Discovery
{
    public sealed class BoundObjectDeduction
    {
        public BoundObjectDeduction()
        {
        }
        /// <summary>
        /// 向盘中发送消息做报价条码对接
        /// </summary>
        /// <param name="key"></param>
        public void SendMessage(string key)
        {
            if (key.IsNull()) return;
            var spliArr = key.Split('_');
            // A key with no underscore yields one part and is ignored; for "A_B_C" only "B" is
            // used.
            if (spliArr.Length < 2) return;
            if (spliArr[0] == TaskName.STOCK_TOOL_DETAIL)
            {
                var code = spliArr[1];
                if (!code.IsNull())
                {
                    var data = new MQuote();
                    data.SecCode = code;
                    // Queued asynchronously at Render priority; with no current Application or
                    // Dispatcher, nothing is sent.
                    Application.Current?.Dispatcher?.BeginInvoke(DispatcherPriority.Render, new Action(() =>
                    {
                        MsgNotify.Instance.SendDataToTask(data, TaskName.STOCK_TOOL_DETAIL);
                    }));
                }
            }
        }
    }
}
