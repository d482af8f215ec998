/*
 * Holds an integer total and the MarketAssistantSuccess payload.
 */
namespace LANBENOR.Model
{
    public class MarketAssistantData
    {
        public int total { get; set; }
        public MarketAssistantSuccess success { get; set; }
    }
}
