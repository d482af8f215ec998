/*
 * Pairs a label with a list of snapshot items for grouped display. Notification uses literal
 * property names. Adding to Children in place raises nothing, so the list must be replaced to
 * refresh bindings.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.Modules.Stock.Model
{
    public class QuoteFinanceModel : ViewModelBase
    {
        private string _lable;
        public string Lable
        {
            get { return _lable; }
            set { _lable = value;OnPropertyChanged("Lable"); }

        }

        private List<QuoteSnapshotItemModel> _children;

        public List<QuoteSnapshotItemModel> Children
        {
            get { return _children; }
            set { _children = value; OnPropertyChanged("Children"); }
        }
    }
}
