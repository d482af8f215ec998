/*
 * A view model holding one stock name that notifies bindings when it changes.
 */
using System.Linq.Expressions;

using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    public class ZTSelfStockPlateModel : ViewModelBase
    {
        private string _stockName;
        public string StockName
        {
            get { return _stockName; }
            set
            {
                _stockName = value;
                // The lambda names the property for ViewModelBase's change notification.
                OnPropertyChanged(() => StockName);
            }
        }


    }
}
