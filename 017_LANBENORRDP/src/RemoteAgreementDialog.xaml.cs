/*
 * Builds the consent prompt. After the markup loads, it fills the message from a format string
 * with the application name in both slots, removes the title area and makes the confirm button's
 * background transparent.
 */
using System;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Core;

namespace LANBENOR.RDP
{
    /// <summary>
    /// RemoteAgreementDialog.xaml
    /// </summary>
    public partial class RemoteAgreementDialog
    {
        public RemoteAgreementDialog()
        {
            InitializeComponent();
            this.MessageText.Text = String.Format(CommonStrings.RemoteCommandString_EnableActionConfirm,
                CoreConfig.AppName, CoreConfig.AppName);
            this.TitleHeight = 0;
            this.ConfirmButton.Background = Brushes.Transparent;
        }
    }
}
