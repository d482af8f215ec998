/*
 * Window listing the individual orders at one price level. Its header (title, price and price
 * colour) is bound through INotifyPropertyChanged on the window itself. SetData sets the header at
 * once and rebuilds DataSource on the Dispatcher, turning each OrderInfo into a display row drawn
 * in the given volume brush.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using System.ComponentModel;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Interaction logic for ThousandsDetail.xaml
    /// </summary>
    public partial class ThousandsDetail : AIWindow, INotifyPropertyChanged
    {
        public string TypeTitle
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("TypeTitle");
            }
        }

        public string Price
        {
            get { return _price; }
            set
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }

        public Brush PriceColor
        {
            get { return _priceColor; }
            set
            {
                _priceColor = value;
                OnPropertyChanged("PriceColor");
            }
        }

        public ObservableCollection<ThousandDetailModel> DataSource { get; set; }

        private string _title;
        private string _price;
        private Brush _priceColor;

        public ThousandsDetail()
        {
            InitializeComponent();
            DataContext = this;
            DataSource = new ObservableCollection<ThousandDetailModel>();
        }
        /// <summary>
        /// The list is cleared before it is refilled, so each call replaces the earlier rows. data
        /// must be non-null when the deferred action runs.
        /// </summary>
        public void SetData(string content, string price, Brush volumeBrush, List<OrderInfo> data, Brush priceBrush)
        {
            TypeTitle = content;
            Price = price;
            PriceColor = priceBrush;

            Dispatcher.BeginInvoke(new Action(() =>
            {
                DataSource.Clear();

                foreach (var info in data)
                {
                    var model = new ThousandDetailModel();
                    // The displayed figure is lOrderVol divided by 100. Rows where that figure is
                    // 500 or more get a background in the volume brush at 0.2 opacity. For
                    // example, 52000 gives 520 and is tinted, while 30000 gives 300 and stays
                    // transparent.
                    model.Text = (info.lOrderVol / 100).ToString();
                    model.FontColor = volumeBrush;
                    if (info.lOrderVol / 100 >= 500)
                    {
                        model.BorderBgColor = volumeBrush;
                        model.BorderOpacity = 0.2;
                    }
                    else
                    {
                        model.BorderBgColor = Brushes.Transparent;
                        model.BorderOpacity = 10;
                    }
                    DataSource.Add(model);
                }
            }));
        }

        private void AIWindow_Closed(object sender, EventArgs e)
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Plain row model with no change notification. Rows are only created and replaced, never
    /// edited in place.
    /// </summary>
    public class ThousandDetailModel
    {
        public Brush FontColor { get; set; }

        public Brush BorderBgColor { get; set; }

        public double BorderOpacity { get; set; }
        public string Text { get; set; }
    }
}
