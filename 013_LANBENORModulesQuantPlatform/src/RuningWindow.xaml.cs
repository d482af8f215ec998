/*
 * Shows a progress window while something runs. The bar advances on a timer and is finished by an
 * explicit Complete call. A one-second DispatcherTimer adds 10% per tick and stops itself at 90%.
 * Complete jumps to 100%, waits half a second and then closes the window. Every close, including
 * the one Complete triggers, goes through Handle_Closing, which asks the user to confirm while
 * IsHanderClose is true. The timer is stopped on Complete, at 90% and on Closed, so it never ticks
 * after the window is gone.
 */
using LANBENOR.ControlsLibrary;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// RuningWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RuningWindow : AIWindow
    {
        /// <summary>
        /// 默认情况下能通过手动关闭窗口
        /// </summary>
        public bool IsHanderClose { set; get; } = true;

        private int pregress = 0;
        DispatcherTimer progressTimer;
        public RuningWindow()
        {
            InitializeComponent();
            Closing += Handle_Closing;
            Closed += RunWin_Closed;

            // Background priority lets the progress ticks yield to more urgent UI work.
            progressTimer = new DispatcherTimer(DispatcherPriority.Background);
            progressTimer.Interval = TimeSpan.FromSeconds(1);
            progressTimer.Tick += progressTimer_Tick;
            progressTimer.Start();
        }

        public void Complete()
        {
            if (progressTimer != null) progressTimer.Stop();
            pregress = 100;
            pbStatus.Value = pregress;
            txtStatus.Text = $"正在运行中... {pregress}%";
            // The delay keeps 100% visible briefly before closing. The continuation runs off the
            // UI thread, so HandleContinue has to marshal the Close call.
            Task.Delay(500).ContinueWith(HandleContinue);
        }

        private void HandleContinue(Task obj)
        {
            Dispatcher.BeginInvoke(new Action(()=> { 
                Close();
            }));
        }

        void Handle_Closing(object sender, CancelEventArgs e)
        {
            if (IsHanderClose)
            {
                // Returning anything other than OK cancels the close, so the window stays open.
                // Setting IsHanderClose to false skips the prompt entirely.
                var result = MessageLightDialog.ShowTip("正在运行中...确定要关闭？", "提示", MessageBoxButton.OKCancel, false);
                if (result != MessageBoxResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }

        void RunWin_Closed(object sender, EventArgs e)
        {
            if (progressTimer != null) progressTimer.Stop();
        }
        

        void progressTimer_Tick(object sender, EventArgs e)
        {
            // Starting from 0, nine ticks reach 90 and the tenth tick stops the timer, so only
            // Complete can show 100%.
            if (pregress == 90)
            {
                if (progressTimer != null) progressTimer.Stop();
                return;
            }
            pregress += 10;
            pbStatus.Value = pregress;
            txtStatus.Text = $"正在运行中... {pregress}%";
        }

        
        
        private void btnColse_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
