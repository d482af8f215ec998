using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 分页加载的行情表格（滚到底部时由使用方加载下一页）
    /// </summary>
    public class AIQuotePageGrid : AIQuoteGrid
    {
        /// <summary>表格当前的行情行</summary>
        public List<MQuote> QuoteGridList => ItemSource ?? new List<MQuote>();

        /// <summary>表格中的每只证券及其所在列表（当前行情行）</summary>
        public List<QuoteSourceItem> QuoteSource => QuoteGridList.Select(q => new QuoteSourceItem(q.SecCode, QuoteGridList)).ToList();

        /// <summary>按服务端排序结果重排表格：已有的行沿用并刷新数据，新代码补新行</summary>
        public void UpdateListBySort(List<NFQuoteSortDesc> sortDescs)
        {
            if (sortDescs == null)
                return;
            var current = QuoteGridList;
            var rows = new List<MQuote>();
            foreach (var desc in sortDescs)
            {
                var row = current.FirstOrDefault(r => r.SecCode == desc.sSecCode) ?? new MQuote();
                row.SetData(desc, true, true);
                if (!rows.Contains(row))
                    rows.Add(row);
            }
            var selected = SelectedItem;
            ItemSource = rows;
            if (selected != null && rows.Contains(selected))
                SelectedItem = selected;
        }
    }
}
