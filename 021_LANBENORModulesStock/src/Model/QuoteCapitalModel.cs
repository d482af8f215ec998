/*
 * Holds one row of capital-flow quote data for binding: Time, Volumn and Amount arrive as
 * ready-made strings, while Price and PreClosePrice stay as floats so the view can compare them.
 * Each setter stores the value and then raises change notification through the base class's
 * expression overload. No setter checks for equality, so assigning the same value still refreshes
 * every bound target. Digit is stored and announced like the others; nothing here reads it.
 */
using LANBENOR.Core;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuoteCapitalModel : ViewModelBase
    {
        private string _Time;
        public string Time
        {
            get { return _Time; }
            set
            {
                _Time = value;
                OnPropertyChanged(() => Time);
            }
        }
        private string _Volumn;
        public string Volumn
        {
            get { return _Volumn; }
            set
            {
                _Volumn = value;
                OnPropertyChanged(() => Volumn);
            }
        }

        private string _Amount;
        public string Amount
        {
            get { return _Amount; }
            set
            {
                _Amount = value;
                OnPropertyChanged(() => Amount);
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

        private float _PreClosePrice;
        public float PreClosePrice
        {
            get { return _PreClosePrice; }
            set
            {
                _PreClosePrice = value;
                OnPropertyChanged(() => PreClosePrice);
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
    }
}
