/*
 * A new-version notice window whose XAML binds to its own TipTitle and PopMsg dependency
 * properties. On Loaded, it fills them from the UpdateHandler updater's version and tips and then
 * calls UpdateShowTips(true). The button closes the window. The text link closes it too, then
 * opens LogoutSetWindow as a modal dialog.
 */
using LANBENOR.App;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Launcher.UserControls.Windows
{
    /// <summary>
    /// UpdateTipsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateTipsWindow : AIWindow
    {

        #region TipTitleProperty
        /// <summary>
        /// The registered defaults "TipTitle" and "more info" are shown only until the Loaded
        /// handler overwrites them.
        /// </summary>
        public static readonly DependencyProperty TipTitleProperty =
            DependencyProperty.Register("TipTitle", typeof(string),
            typeof(UpdateTipsWindow), new PropertyMetadata("TipTitle"));

        public string TipTitle
        {
            get
            {
                return (string)GetValue(TipTitleProperty);
            }
            set
            {
                SetValue(TipTitleProperty, value);
            }
        }

        public static readonly DependencyProperty PopMsgProperty =
            DependencyProperty.Register("PopMsg", typeof(string),
            typeof(UpdateTipsWindow), new PropertyMetadata("more info"));

        public string PopMsg
        {
            get
            {
                return (string)GetValue(PopMsgProperty);
            }
            set
            {
                SetValue(PopMsgProperty, value);
            }
        }

        #endregion

        public UpdateTipsWindow()
        {
            InitializeComponent();
            // The window is its own data context, so the XAML bindings resolve against TipTitle
            // and PopMsg.
            this.DataContext = this;
            this.Loaded += UpdateTipsWindow_Loaded;
        }

        private void UpdateTipsWindow_Loaded(object sender, RoutedEventArgs e)
        {
            TipTitle = "发现新版本" + Singleton<UpdateHandler>.Instance.Updater.CurrentVersion.ToString();
            PopMsg = Singleton<UpdateHandler>.Instance.Updater.Tips;
            Singleton<UpdateHandler>.Instance.UpdateShowTips(true);

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The window closes first, and then ShowDialog blocks this handler until LogoutSetWindow
        /// is closed.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            base.Close();
            LogoutSetWindow cw = new LogoutSetWindow();
            cw.ShowDialog();
        }
    }
}
