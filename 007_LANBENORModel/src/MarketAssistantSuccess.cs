/*
 * Groups a list of MarketAssistantModel rows with one trade date string.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public class MarketAssistantSuccess
    {
        public List<MarketAssistantModel> list { get; set; }
        public string tradeDate { get; set; }
    }
}
