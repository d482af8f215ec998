/*
 * Keeps a scrolling list of run log messages bound to the panel's own DataSource collection. A
 * hint text is shown while the log is empty. Add hides the hint, and Clear empties the list and by
 * default shows the hint again.
 */
using LANBENOR.ControlsLibrary;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Media.Animation;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// RunLogPanel.xaml 的交互逻辑
    /// </summary>
    public partial class RunLogPanel : UserControl
    {
        private ObservableCollection<string> data = new ObservableCollection<string>();
        public RunLogPanel()
        {
            InitializeComponent();
            // The control is its own DataContext, so XAML bindings to DataSource resolve against
            // this instance.
            this.DataContext = this;
        }

        public ObservableCollection<string> DataSource
        {
            set { data = value; }
            get { return data; }
        }
        

        public void Add(string msg)
        {
            tipText.Visibility = Visibility.Collapsed;
            DataSource.Add(msg);
        }

        public void Clear(bool showNoDataText=true)
        {
            // Clear(false) empties the list but leaves the hint text in whatever state it was.
            if (showNoDataText)
            {
                tipText.Visibility = Visibility.Visible;
            }
            DataSource.Clear();
        }

    }
}
