/*
 * Holds one stock's display values (name, change text, code, brush, image key, price and change
 * ratio) for binding. Most setters store the value and then raise change notification through the
 * ViewModelBase helper with the property's name, and Clone copies the text, brush and image values
 * into a fresh instance.
 */
using System.Windows.Media;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    public class Stocks: ViewModelBase
    {
        private string stockName;
        private string change;
        private string stockCode;
        private Brush stockColor;
        private string imageKey;

        public Stocks()
        {
             
        }

        public string StockName
        {
            get => stockName;
            set
            {
                stockName = value;
                OnPropertyChanged("StockName");
            }
        }
        public string Change
        {
            get => change;
            set
            {
                change = value;
                OnPropertyChanged("Change");
            }
        }
        public string StockCode
        {
            get => stockCode;
            set
            {
                // Unlike the other setters, this one stores the code without raising change
                // notification, so bindings to StockCode are not told of later changes.
                stockCode = value;
            }
        }
        public Brush StockColor
        {
            get => stockColor;
            set
            {
                stockColor = value;
                OnPropertyChanged("StockColor");
            }
        }
        private float price;
        private float multiple;

        /// <summary>最新价</summary>
        public float Price
        {
            get => price;
            set
            {
                price = value;
                OnPropertyChanged("Price");
            }
        }

        /// <summary>涨跌幅（小数，0.0235 为 2.35%）</summary>
        public float Multiple
        {
            get => multiple;
            set
            {
                multiple = value;
                OnPropertyChanged("Multiple");
            }
        }

        public string ImageKey
        {
            get => imageKey;
            set
            {
                imageKey = value;
                OnPropertyChanged("ImageKey");
            }
        }
        /// <summary>
        /// Reads only the argument, not the instance it is called on; the brush reference is shared
        /// rather than copied, and Price and Multiple stay at 0.
        /// </summary>
        public Stocks Clone(Stocks ss)
        {
            Stocks stock =  new Stocks()
                {
                StockName = ss.StockName,
                StockCode = ss.StockCode,
                StockColor = ss.StockColor,
                ImageKey = ss.ImageKey,
                Change = ss.Change,
            };
            return stock;
        }
    }
}
