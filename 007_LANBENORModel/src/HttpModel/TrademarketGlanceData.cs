/*
 * Groups market overview items by venue: one list for the Shanghai exchange, one for Shenzhen and
 * one for the Shanghai/Shenzhen–Hong Kong connect. Each is a plain pass-through property that
 * stays null until set.
 */
namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 大盘一览数据
    /// </summary>
    public class TrademarketGlanceData
    {
        /// <summary>
        /// 上交所大盘数据
        /// </summary>
        private System.Collections.Generic.List<TrademarketGlanceItem> _sh;
        /// <summary>
        /// 深交所大盘数据
        /// </summary>
        private System.Collections.Generic.List<TrademarketGlanceItem> _sz;
        /// <summary>
        /// 沪深港通大盘数据
        /// </summary>
        private System.Collections.Generic.List<TrademarketGlanceItem> _ls;
        /// <summary>
        /// 上交所大盘数据
        /// </summary>
        public System.Collections.Generic.List<TrademarketGlanceItem> sh
        {
            // The three lists are independent; nothing here keeps them the same length or order.
            get { return _sh; }
            set { _sh = value; }
        }
        /// <summary>
        /// 深交所大盘数据
        /// </summary>
        public System.Collections.Generic.List<TrademarketGlanceItem> sz
        {
            get { return _sz; }
            set { _sz = value; }
        }
        /// <summary>
        /// 沪深港通大盘数据
        /// </summary>
        public System.Collections.Generic.List<TrademarketGlanceItem> ls
        {
            get { return _ls; }
            set { _ls = value; }
        }
    }

}
