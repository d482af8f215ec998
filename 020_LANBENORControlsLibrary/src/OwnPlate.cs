/*
 * Shows the plates a security belongs to in one shared window. UpdateOwnPlate takes the selected
 * snapshot from a QuoteEventArgs, opens or reuses the window through GetOwnPlate, and assigns
 * SecQuote. That setter clears the list, shows the name and code, and asks IBaseData for plate
 * details. The reply is moved onto the window's dispatcher and kept only if it still matches the
 * shown code. The static _ownPlate is set by GetOwnPlate and cleared when that window closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 板块盯盘：一个窗口显示一只证券所属的板块；打开后随各列表的选中证券更新
    /// </summary>
    public class OwnPlate : Window
    {
        private static OwnPlate _ownPlate;
        private readonly TextBlock _stockText = new TextBlock { Margin = new Thickness(6) };
        private readonly ListBox _plateList = new ListBox();
        private SecQuote _secQuote;

        public OwnPlate()
        {
            Width = 300;
            Height = 400;
            var panel = new DockPanel();
            DockPanel.SetDock(_stockText, Dock.Top);
            panel.Children.Add(_stockText);
            panel.Children.Add(_plateList);
            Content = panel;
            // Clears the static only while it still points at this window, so closing another
            // instance cannot drop the current one.
            Closed += (s, e) =>
            {
                if (_ownPlate == this)
                {
                    _ownPlate = null;
                }
            };
        }

        /// <summary>
        /// 唯一的板块盯盘窗口，关闭后再取时新建
        /// </summary>
        public static OwnPlate GetOwnPlate()
        {
            return _ownPlate ?? (_ownPlate = new OwnPlate());
        }

        /// <summary>
        /// 所盯证券的快照；设置后重新取它所属的板块
        /// </summary>
        public SecQuote SecQuote
        {
            get { return _secQuote; }
            set
            {
                _secQuote = value;
                // The old plate names are removed at once, so they never sit under the new
                // security's title while the request runs.
                _plateList.ItemsSource = null;
                _stockText.Text = value == null ? string.Empty : value.sSecName + " " + value.sDtSecCode;
                if (value == null)
                {
                    return;
                }
                var code = value.sDtSecCode;
                DataCenterContext.Get<IBaseData>().GetStockPlateDetailAsync(code, rsp => Dispatcher.BeginInvoke(new Action(() =>
                {
                    // A reply for a stock no longer shown is dropped.
                    if (_secQuote == null || _secQuote.sDtSecCode != code || rsp == null || rsp.Data == null || rsp.Data.vPlateDetail == null)
                    {
                        return;
                    }
                    // Only detail entries whose code matches are kept, and their plate lists are
                    // flattened into plain names; entries with no plate data are skipped.
                    _plateList.ItemsSource = rsp.Data.vPlateDetail.Where(d => d.sDtSecCode == code && d.vPlateData != null)
                        .SelectMany(d => d.vPlateData).Select(p => p.sName).ToList();
                })));
            }
        }

        /// <summary>
        /// 选中证券变化时调用：add 为 true 时打开窗口盯这只证券，否则只在窗口已打开时改盯它
        /// </summary>
        public static void UpdateOwnPlate(QuoteEventArgs e, bool add = false)
        {
            var snapshot = e?.QuoteSnapshot?.Snapshot;
            if (snapshot == null)
            {
                return;
            }
            if (add)
            {
                var window = GetOwnPlate();
                // A window cannot own itself, so the owner is set only when the main window is a
                // different window, and only if no owner was set before.
                if (window.Owner == null && Application.Current != null && Application.Current.MainWindow != window)
                {
                    window.Owner = Application.Current.MainWindow;
                }
                window.SecQuote = snapshot;
                window.Show();
            }
            else if (_ownPlate != null)
            {
                _ownPlate.SecQuote = snapshot;
            }
        }
    }
}
