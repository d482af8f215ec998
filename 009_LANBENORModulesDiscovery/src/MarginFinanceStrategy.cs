using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 两融走势的键盘精灵：按代码、拼音或名称在本地码表里查证券（最多 20 只）
    /// </summary>
    public class MarginFinanceStrategy : IKeyboardWizardStrategy
    {
        public List<SecInfo> Search(string text)
        {
            if (text.IsNull())
            {
                return new List<SecInfo>();
            }
            return Singleton<LocalSearchDataHandler>.Instance.FindStockList(text, 20)
                .Select(x => new SecInfo { sDtSecCode = x.sCode, sCHNShortName = x.sName })
                .ToList();
        }
    }
}
