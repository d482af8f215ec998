/*
 * Pairs a security code with the quote list it sits in, both fixed at construction; the list is
 * the one passed in, not a copy.
 */
using System.Collections.Generic;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 分页表格中的一只证券与它所在的行情列表（AIQuotePageGrid.QuoteSource）
    /// </summary>
    public class QuoteSourceItem
    {
        public QuoteSourceItem(string secCode, List<MQuote> quoteGridList)
        {
            SecCode = secCode;
            QuoteGridList = quoteGridList;
        }

        public string SecCode { get; }

        public List<MQuote> QuoteGridList { get; }
    }
}
