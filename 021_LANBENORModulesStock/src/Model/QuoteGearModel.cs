/*
 * Holds one order-book level (gear) for binding: title, price, close and change prices, amount,
 * stock type, digit and a preformatted price/amount difference string. Each setter stores its
 * value and raises change notification unconditionally. Amount and lVRealValue are long, so
 * integer volumes are kept without float rounding. The background brush starts out transparent
 * rather than null, so a view bound to it draws nothing until a colour is assigned.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Utility;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuoteGearModel : ViewModelBase
    {
        private string _Title;
        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                OnPropertyChanged(() => Title);
            }
        }

        private float _Price;
        public float Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                OnPropertyChanged(() => Price);
            }
        }

        private float _ClosePrice;
        public float ClosePrice
        {
            get { return _ClosePrice; }
            set
            {
                _ClosePrice = value;
                OnPropertyChanged(() => ClosePrice);
            }
        }

        private float _ChangePrice;
        public float ChangePrice
        {
            get { return _ChangePrice; }
            set
            {
                _ChangePrice = value;
                OnPropertyChanged(() => ChangePrice);
            }
        }

        private long _Amount;
        public long Amount
        {
            get { return _Amount; }
            set
            {
                _Amount = value;
                OnPropertyChanged(() => Amount);
            }
        }

        private int _StockType;
        public int StockType
        {
            get { return _StockType; }
            set
            {
                _StockType = value;
                OnPropertyChanged(() => StockType);
            }
        }

        private int _Digit;
        public int Digit
        {
            get { return _Digit; }
            set
            {
                _Digit = value;
                OnPropertyChanged(() => Digit);
            }
        }

        private string _PriceAmountDiff;
        public string PriceAmountDiff
        {
            get { return _PriceAmountDiff; }
            set
            {
                _PriceAmountDiff = value;
                OnPropertyChanged(() => PriceAmountDiff);
            }
        }
        /// <summary>
        /// A plain auto-property, unlike its neighbours: assigning it raises no change
        /// notification, so bindings to it do not refresh.
        /// </summary>
        public long lVRealValue { get; set; }

        /// <summary>
        /// Starts as ConvertConst.TransparentColor so the row has a defined background before any
        /// up/down highlight is applied.
        /// </summary>
        private Brush _ShowUpDwonBackgroundColor = ConvertConst.TransparentColor;
        public Brush ShowUpDwonBackgroundColor
        {
            get { return _ShowUpDwonBackgroundColor; }
            set
            {
                _ShowUpDwonBackgroundColor = value;
                OnPropertyChanged(() => ShowUpDwonBackgroundColor);
            }
        }
    }
}
