/*
 * Outer result holding an integer code, a message string and a MarketAssistantData payload.
 */
namespace LANBENOR.Model
{
    public class MarketAssistantRoot
    {
        public int code { get; set; }
        public string msg { get; set; }
        public MarketAssistantData data { get; set; }
    }
}
