/*
 * A view model for one stock row with code, name, change text, bar size and fill settings. Only
 * Width, BgOpacity and ws raise change notices, and they do so by string name, so changes to the
 * other properties after binding do not reach the view.
 */
namespace LANBENOR.Modules.Stare
{
    using LANBENOR.Utility;

    public class PlateModel : ViewModelBase
    {
        private string _stockCode;
        /// <summary>
        /// 代码
        /// </summary>
        public string StockCode
        {
            get { return _stockCode; }
            set { _stockCode = value; }
        }

        private string _stockName;
        /// <summary>
        /// 名称
        /// </summary>
        public string StockName
        {
            get { return _stockName; }
            set { _stockName = value; }
        }

        private string _change;
        /// <summary>
        ///涨跌幅
        /// </summary>
        public string QuoteChange
        {
            get { return _change; }
            set { _change = value; }
        }

        private string _strengthNorm;
        /// <summary>
        /// Diff is stored in the _strengthNorm field and raises no change notice.
        /// </summary>
        public string Diff
        {
            get { return _strengthNorm; }
            set { _strengthNorm = value; }
        }

        private double _width;
        /// <summary>
        /// The string passed to OnPropertyChanged must match the property name, so renaming Width,
        /// BgOpacity or ws means updating that string too.
        /// </summary>
        public double Width
        {
            get { return _width; }
            set
            {
                _width = value;
                OnPropertyChanged("Width");
            }
        }

        private double _opacity;
        public double BgOpacity
        {
            get { return _opacity; }
            set
            {
                _opacity = value;
                OnPropertyChanged("BgOpacity");
            }
        }

        /// <summary>
        /// Code and Name are separate auto-properties from StockCode and StockName; setting one
        /// pair leaves the other unchanged.
        /// </summary>
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// |change| / 10 as text; SetSize rescales the bar (ws) from it.
        /// </summary>
        public string Ratio { get; set; }

        public int RiseFontWeight { get; set; }

        public string RiseColor { get; set; }

        public string OuterFill { get; set; }

        public string InnerFill { get; set; }

        private string _ws;
        /// <summary>
        /// Path data of the bar.
        /// </summary>
        public string ws
        {
            get { return _ws; }
            set
            {
                _ws = value;
                OnPropertyChanged("ws");
            }
        }
    }
}
