/*
 * Shows two capital-operation tables for a security code: fundraising projects in a grid with one
 * row per item, and share transfers as one AcquisitionBlock per row. Init skips a code already
 * shown; otherwise it sends both requests independently, each with its own BaseRequestModel. Each
 * callback checks the reply's RequestId and that the code is still current, then builds controls
 * on the dispatcher, either filling its grid or showing a no-data notice. ClearData only resets
 * the code, so the next Init reloads without clearing the grids first.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Modules.Stock.ViewModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// CapitalOperation.xaml 的交互逻辑
    /// </summary>
    public partial class CapitalOperation : AIF10Content, IStockInfo
    {
        /// <summary>
        /// Text shown in the share-transfer area when there is nothing to list.
        /// </summary>
        private string _noAcquisitionData = "该股暂无收购兼并数据";

        public string SecCode { get; set; }
        public string RequestGuid { get; private set; }

        public CapitalOperation()
        {
            InitializeComponent();
            // The layout update runs on every Loaded event, including when the control is loaded
            // again after being removed.
            this.Loaded += (oo, ee) => { this.UpdateUcLayout(true); };
        }

        public void ClearData()
        {
            // The grids are left as they are; this only makes the next Init count as a new code.
            this.SecCode = string.Empty;
        }

        public void Init(string secCode)
        {
            if (this.SecCode == secCode)
            {
                return;
            }

            this.SecCode = secCode;
            LoadFundRasingProject(SecCode);
            this.LoadMergerAcquisition(SecCode);
        }

        /// <summary>
        /// 加载融资项目数据
        /// </summary>
        /// <param name="secCode"></param>
        private void LoadFundRasingProject(string secCode)
        {
            var req = new BaseRequestModel<string>(secCode);
            DataCenterContext.Get<IHttpF10Service>().GetFundRasingProject(req, (result) =>
            {
                // A reply that is null, answers an older request or belongs to a code no longer
                // shown is dropped without changing the view.
                if (result == null || result.RequestId != req.RequestId || secCode != SecCode) return;
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A missing body or data list shows the notice; if success is not true while
                    // data is present, neither branch runs and the grid keeps its earlier content.
                    if (result.Content == null || result.Content.data == null)
                    {
                        FundRasingProjectNoData();
                        return;
                    }
                    if (result.Content.success == true && result.Content.data != null)
                    {
                        UpdateFundRasingProjectData(result.Content.data);
                    }
                }));
            });
        }

        private void FundRasingProjectNoData()
        {
            this.grid_FundRasingProject.Visibility = Visibility.Collapsed;
            this.TbFundRasingProject.Visibility = Visibility.Visible;
        }

        private void UpdateFundRasingProjectData(List<FundRasingItemRsp> fundRasingItems)
        {
            // A list that fails the IsNotNullAndEmpty check shows the notice instead of an empty
            // grid.
            if (!fundRasingItems.IsNotNullAndEmpty())
            {
                FundRasingProjectNoData();
                return;
            }

            this.grid_FundRasingProject.Visibility = Visibility.Visible;
            this.TbFundRasingProject.Visibility = Visibility.Collapsed;
            // Children and rows are both cleared so a reload does not stack new rows under the old
            // ones.
            gridData_FundRasingProject.Children.Clear();
            gridData_FundRasingProject.RowDefinitions.Clear();

            fundRasingItems.ForEach(x =>
            {
                var rd = new RowDefinition();
                rd.MinHeight = 30;
                gridData_FundRasingProject.RowDefinitions.Add(rd);
                // The new row is always the last one, so rowIndex equals the number of items
                // placed so far, for example 0 for the first item.
                int rowIndex = gridData_FundRasingProject.RowDefinitions.IndexOf(rd);

                var tbName = BasicInformation.GetDefaultTextBlock(x.projectname, BasicInformation.F10HeaderTextBrush, HorizontalAlignment.Left, TextAlignment.Left);
                tbName.TextWrapping = TextWrapping.Wrap;
                Grid.SetColumn(tbName, 0);
                Grid.SetRow(tbName, rowIndex);
                gridData_FundRasingProject.Children.Add(tbName);

                var fundraisedate = string.Empty;
                // A date that cannot be parsed leaves the cell empty instead of showing the raw
                // text.
                if (DateTime.TryParse(x.fundraisedate, out DateTime dt))
                {
                    fundraisedate = dt.ToString("yyyy-MM-dd");
                }

                var tbfundraisedate = BasicInformation.GetDefaultDigitalTextBlock(fundraisedate, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Right, TextAlignment.Right);
                Grid.SetColumn(tbfundraisedate, 1);
                Grid.SetRow(tbfundraisedate, rowIndex);
                gridData_FundRasingProject.Children.Add(tbfundraisedate);

                var tbfundraiseway = BasicInformation.GetDefaultTextBlock(x.fundraiseway, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Right, TextAlignment.Right);
                Grid.SetColumn(tbfundraiseway, 2);
                Grid.SetRow(tbfundraiseway, rowIndex);
                gridData_FundRasingProject.Children.Add(tbfundraiseway);

                var tbconsttructperiod = BasicInformation.GetDefaultDigitalTextBlock(x.consttructperiod, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Right, TextAlignment.Right);
                Grid.SetColumn(tbconsttructperiod, 3);
                Grid.SetRow(tbconsttructperiod, rowIndex);
                gridData_FundRasingProject.Children.Add(tbconsttructperiod);

                // Columns 4 and 5 show investplans and raisefunds with two decimals, so 1234.5
                // becomes 1234.50; a null value leaves the cell empty.
                var tbinvestplans = BasicInformation.GetDefaultDigitalTextBlock(x.investplans.HasValue ? x.investplans.GetValueOrDefault().ToString("F2") : string.Empty, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Right, TextAlignment.Right);
                Grid.SetColumn(tbinvestplans, 4);
                Grid.SetRow(tbinvestplans, rowIndex);
                gridData_FundRasingProject.Children.Add(tbinvestplans);

                var tbunderwritingfee = BasicInformation.GetDefaultDigitalTextBlock(x.raisefunds.HasValue ? x.raisefunds.GetValueOrDefault().ToString("F2") : string.Empty, BasicInformation.F10DefaultTextBrush, HorizontalAlignment.Right, TextAlignment.Right);
                Grid.SetColumn(tbunderwritingfee, 5);
                Grid.SetRow(tbunderwritingfee, rowIndex);
                gridData_FundRasingProject.Children.Add(tbunderwritingfee);
            });

            // Called once, after every row exists, so the helper sees the complete grid.
            ControlsLibrary.GridHelper.ShowGridBorder(gridData_FundRasingProject);
        }

        /// <summary>
        /// 加载股权转让数据
        /// </summary>
        /// <param name="secCode"></param>
        private void LoadMergerAcquisition(string secCode)
        {
            var req = new BaseRequestModel<string>(secCode);
            DataCenterContext.Get<IHttpF10Service>().GetShareTransfer(req, (result) =>
            {
                // A reply for a code no longer shown is dropped. Here a null or empty reply shows
                // the no-data notice, which differs from the fundraising load.
                if (secCode != SecCode) return;
                // A reply that answers an older request for the same code also ends here and shows
                // the notice.
                if (result == null || result.RequestId != req.RequestId || result.Content == null)
                {
                    this.AcquisitionNoData();
                    return;
                }
                // Data is drawn only when success is true and the list passes IsNotNullAndEmpty;
                // every other reply shows the notice.
                if (result.Content.success == true && result.Content.data.IsNotNullAndEmpty())
                {
                    // Filling runs on the dispatcher, while AcquisitionNoData does its own
                    // dispatching, so both can be called from the callback.
                    this.Dispatcher.BeginInvoke(new Action(() => { FillMergerAcquisitionData(result.Content.data); }));
                }
                else
                {
                    AcquisitionNoData();
                }
            });
        }

        private void FillMergerAcquisitionData(List<ShareTransferRsp> data)
        {
            // Clearing first keeps row i in step with the i-th RowDefinition added below.
            this.ClearAcquistionGrid();
            for (int i = 0; i < data.Count; i++)
            {
                var singledata = data[i];
                var rd = new RowDefinition();
                Grid_Acquisition.RowDefinitions.Add(rd);
                // A null deal amount is shown as 0.00, because GetValueOrDefault yields zero
                // before formatting.
                var acquisitionBlock = new AcquisitionBlock()
                {
                    Noticedate = DateTimeUtil.ConvertDateFormat(singledata.noticedate),
                    Dealamount = singledata.dealamount.GetValueOrDefault().ToString("F2"),
                    Progress = singledata.progress,
                    S_comname = singledata.s_comname,
                    G_gomname = singledata.g_gomname,
                    Description = singledata.description,
                    Acceptperenature = singledata.acceptperenature
                };
                Grid.SetRow(acquisitionBlock, i);
                Grid_Acquisition.Children.Add(acquisitionBlock);
            }
        }

        private void AcquisitionNoData()
        {
            // All grid changes are marshalled here because the callers run inside the service
            // callback.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.ClearAcquistionGrid();
                var rd = new RowDefinition();
                Grid_Acquisition.RowDefinitions.Add(rd);
                // After the clear this is always row 0, so the notice is the grid's only content.
                int rowIndex = Grid_Acquisition.RowDefinitions.IndexOf(rd);

                //背景
                var dp = new DockPanel();
                dp.Height = 36;
                dp.Margin = new Thickness(0, 12, 0, 12);
                dp.Background = ResourceHelper.GetResource<SolidColorBrush>("F10_TableBgColor");

                // The notice text is centred in a 36-pixel band with the table background.
                var dtNoData = BasicInformation.GetDefaultNoDataTextBlock(this._noAcquisitionData, BasicInformation.F10NoDataBrush, HorizontalAlignment.Center, TextAlignment.Left);

                dp.Children.Add(dtNoData);

                Grid.SetRow(dp, rowIndex);
                Grid_Acquisition.Children.Add(dp);
            }));
        }

        /// <summary>
        /// Removes both the children and the row definitions; used before filling and before
        /// showing the notice.
        /// </summary>
        private void ClearAcquistionGrid()
        {
            this.Grid_Acquisition.Children.Clear();
            this.Grid_Acquisition.RowDefinitions.Clear();
        }
    }
}
