/*
 * Shows the major-event reminder list for one security code. Init stores the code, makes a fresh
 * request guid and asks the F10 service for the data. The callback keeps only the reply whose sign
 * equals that guid, converts its rows and sets the list's ItemsSource on the dispatcher. ClearData
 * resets the code and empties the list so the next Init reloads. Wheel events on the list are
 * passed up to its parent.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// BigReminderPanel.xaml 的交互逻辑
    /// </summary>
    public partial class BigReminderPanel : UserControl, IStockInfo
    {
        /// <summary>
        /// 会缓存一份
        /// </summary>
        public string SecCode { get; set; }
        public string RequestGuid { get; private set; }

        public BigReminderPanel()
        {
            InitializeComponent();
        }

        public void Init(string secCode)
        {
            // Calling Init again with the same code does nothing; ClearData sets the code to
            // empty, so a later Init with any non-empty code sends a new request.
            if (this.SecCode != secCode)
            {
                this.SecCode = secCode;
                // A new guid per code lets the callback tell the newest reply from a slower one
                // for an earlier code.
                this.RequestGuid = Guid.NewGuid().ToString("N");
                this.InitBigReminder(secCode);
            }
        }

        /// <summary>
        /// 大事提醒
        /// </summary>
        /// <param name="secCode"></param>
        private void InitBigReminder(string secCode)
        {
            DataCenterContext.Get<IHttpF10Service>().GetBigReminder(secCode, 0, this.RequestGuid, this.OnBigReminderCallBack);
        }
        
        /// <summary>
        /// 大事提醒 解析
        /// </summary>
        /// <param name="info"></param>
        private void OnBigReminderCallBack(HttpResponseSingleData<SingleData<BigReminderData>> info)
        {
            // A reply whose sign differs from the current guid is ignored, and so is a null reply,
            // because its sign reads as null.
            if (!this.RequestGuid.Equals(info?.sign))
            {
                return;
            }
            // With no rows, the list is cleared so nothing from an earlier code stays shown.
            if (info?.data?.rows?.Count>0)
            {
                List<BigReminderInfo> infoDatas = new List<BigReminderInfo>();
                info.data.rows.ForEach(row => {
                    infoDatas.Add(row.Convert());
                });
                // Rows are converted off the dispatcher, and only the finished list is handed to
                // the UI thread.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() => {

                    this.Lb_BigReminderPanel.ItemsSource = infoDatas;
                }));
            }
            else
            {
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() => {

                    this.Lb_BigReminderPanel.ItemsSource = null;
                }));
            }
        }

        /// <summary>
        /// 大事提醒面板——鼠标滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lb_BigReminderPanel_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                // The original event is marked handled and a copy is raised on the parent, so
                // wheel scrolling moves the enclosing container rather than stopping at the list.
                e.Handled = true;

                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
                eventArg.RoutedEvent = UIElement.MouseWheelEvent;
                eventArg.Source = sender;
                ((sender as Control).Parent as UIElement).RaiseEvent(eventArg);
            }
        }

        private void list_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {

        }

        public void ClearData()
        {
            this.SecCode = String.Empty;
            this.Lb_BigReminderPanel.ItemsSource = null;
        }

    }

}
