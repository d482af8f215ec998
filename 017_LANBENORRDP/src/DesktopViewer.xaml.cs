/*
 * Hosts a remote desktop viewer control inside a maximized WPF window and connects it to the
 * session described by the connection string. The control is created, wired to session events and
 * connected only once the window has loaded, using the user name "Administrator" and the password
 * stored under the RdpViewerPassword app setting. Session events are passed to the UI thread
 * through the Dispatcher: termination or failure closes the window, and success hides and re-shows
 * it. Closing the window disconnects and disposes the control, so Loaded has to have run before
 * Closed.
 */
using LANBENOR.Utility;
using AxRDPCOMAPILib;
using RDPCOMAPILib;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Windows;
using System.Windows.Forms;

namespace LANBENOR.RDP
{
    /// <summary>
    /// RDP 远程桌面查看器
    /// </summary>
    public partial class DesktopViewer : Window
    {
        /// <summary>
        /// Created in the Loaded handler and set back to null on close, so it is null before load
        /// and after close.
        /// </summary>
        private AxRDPViewer axRDPViewer;
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string _connectString;
        /// <summary>
        /// 输出log
        /// </summary>
        private string _outConnectString;

        public DesktopViewer(string conn)
        {
            InitializeComponent();
            ConnectString = conn;
            WindowState = WindowState.Maximized;
            // Connecting waits for Loaded, so hostContainer from the XAML is ready to take the
            // WinForms control.
            Loaded += DesktopViewer_Loaded;
            Closed += DesktopViewer_Closed;
        }

        public string ConnectString { get => _connectString; set => _connectString = value; }

        public string OutConnectString { get => _outConnectString; set => _outConnectString = value; }

        private void DesktopViewer_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers and docking are set between BeginInit and EndInit, before the control is
            // hosted and used.
            this.axRDPViewer = new AxRDPViewer();
            ((System.ComponentModel.ISupportInitialize)(this.axRDPViewer)).BeginInit();
            this.axRDPViewer.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.axRDPViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axRDPViewer.OnConnectionEstablished += new System.EventHandler(this.OnConnectionEstablished);
            this.axRDPViewer.OnConnectionFailed += new System.EventHandler(this.OnConnectionFailed);
            this.axRDPViewer.OnConnectionTerminated += new AxRDPCOMAPILib._IRDPSessionEvents_OnConnectionTerminatedEventHandler(this.OnConnectionTerminated);
            this.axRDPViewer.OnError += new AxRDPCOMAPILib._IRDPSessionEvents_OnErrorEventHandler(this.OnError);
            hostContainer.Child = axRDPViewer;
            ((System.ComponentModel.ISupportInitialize)(this.axRDPViewer)).EndInit();

            try
            {
                // SmartSizing is set before Connect so the remote screen is scaled to fit the
                // control.
                axRDPViewer.SmartSizing = true;
                axRDPViewer.Connect(ConnectString, "Administrator", ConfigurationManager.AppSettings["RdpViewerPassword"]);
            }
            catch (Exception ex)
            {
                // A Connect exception is only written to the console, and the window stays open.
                Console.WriteLine(ex.Message);
            }
        }

        private void DesktopViewer_Closed(object sender, EventArgs e)
        {
            // Disconnect runs before Dispose; after this the field is null.
            axRDPViewer.Disconnect();
            axRDPViewer.Dispose();
            axRDPViewer = null;
        }

        #region 控制端连接/断开
        private void OnError(object sender, _IRDPSessionEvents_OnErrorEvent e)
        {
        }
        /// <summary>
        /// 邀请方断开事件
        /// </summary>
        private void OnConnectionTerminated(object sender, _IRDPSessionEvents_OnConnectionTerminatedEvent e)
        {
            LoggerHelper.DefaultLogger.Info("邀请方与开发端连接已断开===>close");
            // Dispatcher.Invoke runs the close on the UI thread and waits for it to finish before
            // the event handler returns.
            this.Dispatcher.Invoke(doCloseDesktopViewer);
        }
        /// <summary>
        /// 连接失败事件
        /// </summary>
        private void OnConnectionFailed(object sender, EventArgs e)
        {
            LoggerHelper.DefaultLogger.Info("邀请方与开发端连接失败===>close");
            this.Dispatcher.Invoke(doCloseDesktopViewerTwo);
        }
        /// <summary>
        /// 连接成功事件
        /// </summary>
        private void OnConnectionEstablished(object sender, EventArgs e)
        {
            LoggerHelper.DefaultLogger.Info("邀请方与开发端连接成功===>show");
            this.Dispatcher.Invoke(doShowDesktopViewer);
        }
        #endregion

        #region 辅助方法区
        private void doCloseDesktopViewer()
        {
            viewerWindow.Topmost = false;
            this.Close();
        }

        private void doCloseDesktopViewerTwo()
        {
            viewerWindow.Topmost = false;
            this.Close();
        }

        private void doShowDesktopViewer()
        {
            viewerWindow.Topmost = false;
            // Hiding and then showing again redisplays the window after Topmost has been cleared.
            this.Hide();
            this.Show();
        }
        #endregion

    }
}
