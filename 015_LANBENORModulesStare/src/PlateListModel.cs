/*
 * Holds one plate row: code, name, color, change text, the stocks shown under it and the full
 * stock list, with change notices for the bound properties. Clone makes an independent copy so
 * PlateListBox can mark a displayed row without touching its master data.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.Windows.Media;

namespace LANBENOR.Modules.Stare
{
    public class PlateListModel : ViewModelBase
    {
        private string _sourceType;
        private string _plateName;
        private string _plateCode;
        private List<CodeSpeedInfo> _allStocks;
        private List<Stocks> _stockS;
        private Brush _plateColor;
        private string _plateChange;

        /// <summary>
        /// Set only while a model is built, to "Up" or "Down"; it raises no change notice.
        /// </summary>
        public string SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; }
        }

        public string PlateName
        {
            get { return _plateName; }
            set
            {
                _plateName = value;
                OnPropertyChanged(() => PlateName);
            }
        }

        public string PlateCode
        {
            get { return _plateCode; }
            set
            {
                _plateCode = value;
                OnPropertyChanged(() => PlateCode);
            }
        }

        /// <summary>
        /// Every stock of the plate, kept without change notice; StockS holds the displayed subset.
        /// </summary>
        public List<CodeSpeedInfo> AllStocks
        {
            get { return _allStocks; }
            set { _allStocks = value; }
        }


        public List<Stocks> StockS
        {
            get { return _stockS; }
            set
            {
                _stockS = value;
                OnPropertyChanged(() => StockS);
            }
        }

        /// <summary>
        /// 画板颜色
        /// </summary>
        public Brush PlateColor
        {
            get { return _plateColor; }
            set
            {
                _plateColor = value;
                OnPropertyChanged(() => PlateColor);
            }
        }

        public string PlateChange
        {
            get { return _plateChange; }
            set
            {
                _plateChange = value;
                OnPropertyChanged(() => PlateChange);
            }
        }

        /// <summary>
        /// Copies from the argument, not from this instance, which is why callers write p.Clone(p).
        /// Both lists and each Stocks entry are new objects, so editing the copy's stocks leaves
        /// the source alone, while brushes and strings are shared. A null source list becomes an
        /// empty one.
        /// </summary>
        public PlateListModel Clone(PlateListModel model)
        {
            var a = new PlateListModel();
            a.SourceType = model.SourceType;
            a.PlateName = model.PlateName;
            a.PlateCode = model.PlateCode;
            a.AllStocks = model.AllStocks == null ? new List<CodeSpeedInfo>() : new List<CodeSpeedInfo>(model.AllStocks);
            a.StockS = new List<Stocks>();
            model.StockS?.ForEach(p => a.StockS.Add(new Stocks { StockName = p.StockName, StockColor = p.StockColor, StockCode = p.StockCode, Change = p.Change, ImageKey = p.ImageKey }));
            a.PlateColor = model.PlateColor;
            a.PlateChange = model.PlateChange;
            return a;
        }

    }
}
