/*
 * Search for the keyboard wizard. It looks the text up in the local code table, keeps only stocks,
 * and returns up to 20 of them in table order.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 两融走势的键盘精灵：按代码、拼音或名称在本地码表里查股票（两融标的是股票：指数、基金等不列；最多 20 只）
    /// </summary>
    public class MarginFinanceStrategy : IKeyboardWizardStrategy
    {
        public List<SecInfo> Search(string text)
        {
            if (text.IsNull())
            {
                return new List<SecInfo>();
            }
            // The type is compared as a string because the code table stores it as text.
            string stock = ((int)E_SEC_TYPE.E_SEC_TYPE_STOCK).ToString();
            // A null lookup result becomes an empty list.
            return (Singleton<LocalSearchDataHandler>.Instance.FindStockList(text) ?? new List<TCodeInfo>())
                .Where(x => x.StockType == stock)
                .Take(20)
                .Select(x => new SecInfo { sDtSecCode = x.sCode, sCHNShortName = x.sName })
                .ToList();
        }
    }
}
