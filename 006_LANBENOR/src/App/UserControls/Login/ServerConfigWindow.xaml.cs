/*
 * Lets the user pick a server host from radio buttons. Each click stores the clicked button's
 * content text in selectedHost, and OK closes the window; the cancel handler and
 * InitServerConfigCommand contain no code.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// ConfigServer.xaml 的交互逻辑
    /// </summary>
    public partial class ServerConfigWindow : AIWindow
    {
        public ServerConfigWindow()
        {
            InitializeComponent();

            InitServerConfigCommand();
        }


        private string selectedHost;

        private void InitServerConfigCommand()
        {
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            var btn = (sender as RadioButton);
            selectedHost = btn.Content.ToString();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
