/*
 * Two plain records that keep every value as a string, dates included: one holds rzye, rqye,
 * rzrqye and tradedate, and the other holds a security code and name with its own rzrqye.
 */
namespace LANBENOR.Model.HttpModel
{
    public class TrademarketGlanceItem
    {
        public string rzye { get; set; }
        public string rqye { get; set; }
        public string rzrqye { get; set; }
        public string tradedate { get; set; }
    }

    public class TrademarketTopItem
    {
        public string securitycode { get; set; }
        public string securityname { get; set; }
        public string rzrqye { get; set; }
    }
} 
