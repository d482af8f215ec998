/*
 * Keeps recently viewed security codes in memory, newest first and capped at 50, loaded from
 * Config/HistoryStock.txt under the base directory and written back by SaveToLocal. All three
 * methods share one lock. DealHistory replaces the list rather than editing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 最近浏览的证券：启动时从本地读取，关闭时写回（每行一个代码，最新的在前）
    /// </summary>
    public class HistoryStockManager
    {
        private const int MaxCount = 50;
        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "HistoryStock.txt");
        private readonly object sync = new object();

        public List<string> HistoryStocks { get; private set; } = new List<string>();

        public void Init()
        {
            try
            {
                // A missing file leaves the empty list; blank lines are skipped before the 50-item
                // cap.
                if (File.Exists(FilePath))
                    lock (sync)
                        HistoryStocks = File.ReadAllLines(FilePath).Where(i => !string.IsNullOrWhiteSpace(i)).Take(MaxCount).ToList();
            }
            catch (Exception ex)
            {
                // Read errors are only logged, so startup continues with the current list.
                LoggerHelper.Logger.Warn("读取历史证券失败", ex);
            }
        }

        /// <summary>
        /// 联动消息打开了一只证券：把它记为最近浏览的第一只（已有的挪到最前，至多 50 只）
        /// </summary>
        public void DealHistory(IMessage msg)
        {
            var content = msg?.MsgContent;
            var quote = (content as MMsgContent)?.Quote ?? content as MQuote;
            var code = quote?.SecCode;
            if (string.IsNullOrEmpty(code))
                return;
            lock (sync)
            {
                // Example: with [A, B, C], opening B gives [B, A, C]; opening a new code on a full
                // list drops the oldest.
                var list = HistoryStocks.Where(c => c != code).ToList();
                list.Insert(0, code);
                HistoryStocks = list.Take(MaxCount).ToList();
            }
        }

        public void SaveToLocal()
        {
            try
            {
                // Creates the Config folder first so the first save does not fail on a missing
                // directory.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                lock (sync)
                    File.WriteAllLines(FilePath, HistoryStocks);
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Warn("保存历史证券失败", ex);
            }
        }
    }
}
