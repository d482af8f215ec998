/*
 * A detail window for one new stock's lottery result entries. Update writes the code and name into
 * the header texts and rebinds CodeList to a fresh list built from LicoFpLotnums.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.Modules.Discovery
{
    public partial class NewStockWindow : AIWindow
    {
        public NewStockWindow()
        {
            InitializeComponent();
        }

        internal void Update(MNewStock m)
        {
            SecTag.Text = m.StockCode;
            StockName.Text = m.StockName;
            var data = new List<MResultCodes>();

            // When LicoFpLotnums is null, nothing is added and CodeList is bound to an empty list.
            m.LicoFpLotnums?.ForEach(e =>
            {
                data.Add(new MResultCodes
                {
                    Code = e.resultCode,
                    StockName = m.StockName,
                    Volume = e.resultQty,
                    ResultMatchDate = e.resultMatchDate.ToDateTime().Value.ToString("yyyy-MM-dd"),
                    ResultMatchPrice = e.resultMatchPrice.ToString(),
                    ResultWinnerRate = e.resultWinnerRate.ToString(),
                });
            });
            CodeList.ItemsSource = data;
        }
    }
}
