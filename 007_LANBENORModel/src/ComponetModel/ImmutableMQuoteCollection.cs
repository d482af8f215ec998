using System.Collections.Generic;

namespace LANBENOR.Model.ComponetModel
{
    /// <summary>
    /// A snapshot of a quote list: the rows of the given list, copied, so later changes to that
    /// list do not reach the grid or a message holding this one.
    /// </summary>
    public class ImmutableMQuoteCollection : List<MQuote>
    {
        public ImmutableMQuoteCollection(IEnumerable<MQuote> quotes) : base(quotes)
        {
        }
    }
}
