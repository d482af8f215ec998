using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 分页加载的策略行情表格
    /// </summary>
    public class AIQuotePageStrategyGrid : AIQuoteStrategyGrid
    {
        /// <summary>策略的数据源</summary>
        public IList<IStock> DataSource => Strategy?.DataSource;
    }
}
