using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Core;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    public partial class DividendSituationPanel : AIF10Content, IStockInfo
    {
        public static readonly DependencyProperty NoDataVisibilityProperty = DependencyProperty.Register("NoDataVisibility", typeof(Visibility), typeof(DividendSituationPanel), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty DividendChartSourceProperty = DependencyProperty.Register("DividendChartSource", typeof(FinancialChartModel), typeof(DividendSituationPanel), new PropertyMetadata(new FinancialChartModel()));
        public static readonly DependencyProperty TotalProperty = DependencyProperty.Register("Total", typeof(string), typeof(DividendSituationPanel), new PropertyMetadata("0"));
        public static readonly DependencyProperty CountProperty = DependencyProperty.Register("Count", typeof(string), typeof(DividendSituationPanel), new PropertyMetadata("0"));


        public ObservableCollection<AdditionalFinaceRsp> AdditionalFinaces { get; set; } = new ObservableCollection<AdditionalFinaceRsp>();

        public DividendSituationPanel()
        {
            this.InitializeComponent();
            this.Loaded += (oo, ee) =>
            {
                this.UpdateUcLayout(true);
            };
            this.DataContext = this;
            this.DividendChartSource = new FinancialChartModel("分红金额(元)", StringConvertType.BillionAmount, null);
        }

        public Visibility NoDataVisibility
        {
            get
            {
                return (Visibility)this.GetValue(DividendSituationPanel.NoDataVisibilityProperty);
            }
            set
            {
                this.SetValue(DividendSituationPanel.NoDataVisibilityProperty, value);
            }
        }

        public FinancialChartModel DividendChartSource
        {
            get
            {
                return (FinancialChartModel)this.GetValue(DividendSituationPanel.DividendChartSourceProperty);
            }
            set
            {
                this.SetValue(DividendSituationPanel.DividendChartSourceProperty, value);
            }
        }

        public string SecCode { get; set; }

        public string RequestGuid { get; private set; }

        public string Total
        {
            get
            {
                return (string)this.GetValue(DividendSituationPanel.TotalProperty);
            }
            set
            {
                this.SetValue(DividendSituationPanel.TotalProperty, value);
            }
        }

        public string Count
        {
            get
            {
                return (string)this.GetValue(DividendSituationPanel.CountProperty);
            }
            set
            {
                this.SetValue(DividendSituationPanel.CountProperty, value);
            }
        }

        public void Init(string secCode)
        {
            if (this.SecCode == secCode)
                return;
            this.SecCode = secCode;
            this.RequestGuid = Guid.NewGuid().ToString("N");
            this.InitDividendSituation(secCode);
            this.LoadAdditionalFinacing(this.SecCode);
        }

        private void InitDividendSituation(string secCode)
        {
            this.Count = "0";
            this.Total = "0";
            List<double> values = new List<double>();
            List<string> labels = new List<string>();
            DataCenterContext.Get<IHttpF10Service>(null).GetDividendSituation(secCode, this.RequestGuid, info =>
            {
                if (!this.RequestGuid.Equals(info != null ? info.sign : null))
                    return;
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    List<DividendSituation> dividendSituationList = info?.data?.rows?.Take<DividendSituation>(10).ToList<DividendSituation>();
                    if (info?.data != null)
                    {
                        this.Grid_DividendSituation.Children.Clear();
                        this.Grid_DividendSituation.RowDefinitions.Clear();
                        double total = 0.0;
                        int num = 0;
                        dividendSituationList?.ForEach(row =>
                        {
                            if (row == null)
                                return;
                            num++;
                            this.AddRow(row);
                            double result1;
                            if (double.TryParse(row.sumcashrmb, out result1))
                                total += result1;
                            double result2 = 0.0;
                            double.TryParse(row.sumcashrmb, out result2);
                            values.Add(result2);
                            labels.Add(row.reportname);
                        });
                        this.Count = num.ToString();
                        this.Total = total.ConvertToChineseUnitNumber(false, false, true, -1);
                        this.DividendChartSource = new FinancialChartModel("分红金额(元)", StringConvertType.BillionAmount, null)
                        {
                            Values = values,
                            Labels = labels
                        };
                        GridHelper.ShowGridBorder(this.Grid_DividendSituation);
                    }
                    else
                    {
                        this.Grid_DividendSituation.Children.Clear();
                        this.Grid_DividendSituation.RowDefinitions.Clear();
                    }
                    if (info != null && info.data != null && (info.data.rows.IsNotNull<List<DividendSituation>>() && (info.data.rows.Count != 1 || info.data.rows[0] != null)))
                    {
                        this.noData_DividendGrid.Visibility = Visibility.Collapsed;
                        this.Grid_DividendGrid.Visibility = Visibility.Visible;
                        this.chart_DividendGrid.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.noData_DividendGrid.Visibility = Visibility.Visible;
                        this.Grid_DividendGrid.Visibility = Visibility.Collapsed;
                        this.chart_DividendGrid.Visibility = Visibility.Collapsed;
                    }
                }));
            });
        }

        private void AddRow(DividendSituation data)
        {
            if (data == null)
                return;
            RowDefinition rowDefinition = new RowDefinition();
            rowDefinition.MinHeight = 30.0;
            rowDefinition.Height = new GridLength(1.0, GridUnitType.Auto);
            this.Grid_DividendSituation.RowDefinitions.Add(rowDefinition);
            int index = this.Grid_DividendSituation.RowDefinitions.IndexOf(rowDefinition);
            TextBlock element1 = BasicInformation.GetDefaultTextBlock(data.reportname, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Left, TextAlignment.Left);
            Grid.SetColumn(element1, 0);
            Grid.SetRow(element1, index);
            this.Grid_DividendSituation.Children.Add(element1);
            TextBlock element2 = BasicInformation.GetDefaultTextBlock(data.assigndscrpt, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Center, TextAlignment.Center);
            Grid.SetColumn(element2, 1);
            Grid.SetRow(element2, index);
            this.Grid_DividendSituation.Children.Add(element2);
            DateTime result1;
            string text1 = DateTime.TryParse(data.noticedate, out result1) ? result1.ToString("yyyy-MM-dd") : string.Empty;
            TextBlock element3 = BasicInformation.GetDefaultDigitalTextBlock(text1, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Center, TextAlignment.Center);
            Grid.SetColumn(element3, 2);
            Grid.SetRow(element3, index);
            this.Grid_DividendSituation.Children.Add(element3);
            string text2 = DateTime.TryParse(data.rightregdate, out result1) ? result1.ToString("yyyy-MM-dd") : string.Empty;
            TextBlock element4 = BasicInformation.GetDefaultDigitalTextBlock(text2, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Center, TextAlignment.Center);
            Grid.SetColumn(element4, 3);
            Grid.SetRow(element4, index);
            this.Grid_DividendSituation.Children.Add(element4);
            string text3 = DateTime.TryParse(data.exdividenddate, out result1) ? result1.ToString("yyyy-MM-dd") : string.Empty;
            TextBlock element5 = BasicInformation.GetDefaultDigitalTextBlock(text3, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Center, TextAlignment.Center);
            Grid.SetColumn(element5, 4);
            Grid.SetRow(element5, index);
            this.Grid_DividendSituation.Children.Add(element5);
            TextBlock element6 = BasicInformation.GetDefaultTextBlock(data.paramchname, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Center, TextAlignment.Center);
            Grid.SetColumn(element6, 5);
            Grid.SetRow(element6, index);
            this.Grid_DividendSituation.Children.Add(element6);
        }

        private void LoadAdditionalFinacing(string secCode)
        {
            BaseRequestModel<string> req = new BaseRequestModel<string>(secCode, -1);
            DataCenterContext.Get<IHttpF10Service>(null).GetAdditionalFinacing(req, result =>
            {
                if (result == null || result.RequestId != req.RequestId || secCode != this.SecCode)
                    return;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (result.Content == null || result.Content.data == null || !result.Content.data.rows.IsNotNullAndEmpty<AdditionalFinaceRsp>())
                    {
                        this.NoDataVisibility = Visibility.Visible;
                        this.PART_AdditionalList.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        if (result.Content == null || !result.Content.success || result.Content.data == null)
                            return;
                        this.PART_AdditionalList.Visibility = Visibility.Visible;
                        this.NoDataVisibility = Visibility.Collapsed;
                        this.AdditionalFinaces.UpdateEx<AdditionalFinaceRsp>(result.Content.data.rows, false);
                    }
                }));
            });
        }

        public void ClearData()
        {
            this.SecCode = string.Empty;
            this.Count = "0";
            this.Total = "0";
            this.Grid_DividendSituation.Children.Clear();
            this.Grid_DividendSituation.RowDefinitions.Clear();
        }

        private void PART_AdditionalList_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            MouseWheelEventArgs args = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            args.RoutedEvent = UIElement.MouseWheelEvent;
            args.Source = this.root_grid;
            this.root_grid.RaiseEvent(args);
        }
    }
}
