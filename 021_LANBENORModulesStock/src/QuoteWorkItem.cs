/*
 * Small types for the stock module: a work item that pairs a quote with a reconnect flag, a
 * one-way WPF converter that labels strategy portfolio types, and a bindable view model for one
 * large bid or offer order.
 */
using LANBENOR.AvalonDock.Layout;
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

namespace LANBENOR.Modules.Stock
{
    //多级联动 K线版面 股票切换工作项
    public class QuoteWorkItem
    {
        public MQuote Quote { get; set; }

        public bool IsReconnted { get; set; }

        public QuoteWorkItem(MQuote quote, bool isReconnted)
        {
            Quote = quote;
            IsReconnted = isReconnted;
        }
    }

    /// <summary>
    /// 用于调仓的Portfolio值转换器
    /// </summary>
    public class PortfolioEnumToStringConvert : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// All four strategy portfolio types share one label. Null and any other value give an
        /// empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return string.Empty;
            string result = string.Empty;
            // Constant patterns on an object match only a boxed PortfolioTypeEnum with that value;
            // a plain integer with the same number falls through to the empty string.
            switch (value)
            {
                // The four cases fall through to one shared label, so any other portfolio type
                // that should show it needs its own case here.
                case PortfolioTypeEnum.ThreeAxes:
                case PortfolioTypeEnum.IntelligentPriority:
                case PortfolioTypeEnum.MastersOfThreeSwords:
                case PortfolioTypeEnum.TrendWidth:
                    result = "操盘选股";
                    break;
            }

            return result;
        }

        /// <summary>
        /// One-way binding only; converting back always yields null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Every setter raises OnPropertyChanged even when the value has not changed, so each Update
    /// notifies bindings of all five properties.
    /// </summary>
    public class AdLargestBidOffer : ViewModelBase
    {
        private int _iBSFlag;
        public int iBSFlag
        {
            get { return _iBSFlag; }
            set { _iBSFlag = value; OnPropertyChanged("iBSFlag"); }
        }

        private int _iBidOfferNum;
        public int iBidOfferNum
        {
            get { return _iBidOfferNum; }
            set { _iBidOfferNum = value; OnPropertyChanged("iBidOfferNum"); }
        }

        private int _iTime;
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; OnPropertyChanged("iTime"); }
        }

        private float _fPrice;
        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; OnPropertyChanged("fPrice"); }
        }

        private long _lVolume;
        public long lVolume
        {
            get { return _lVolume; }
            set { _lVolume = value; OnPropertyChanged("lVolume"); }
        }

        /// <summary>
        /// Copies a large-order response. Volume is divided by 100 with integer division, so 12345
        /// becomes 123 and the remainder is dropped.
        /// </summary>
        public void Update(Level2LargestBidOfferRsp rsp)
        {
            // Fields are copied one by one, so bindings may observe a partly updated order between
            // notifications.
            iBSFlag = rsp.iBSFlag;
            iBidOfferNum = rsp.iBidOfferNum;
            iTime = rsp.iTime;
            fPrice = rsp.fPrice;
            lVolume = rsp.lVolume / 100;
        }
    }
}
