using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// F10 标题
    /// </summary>
    public partial class F10Title : UserControl
    {
        public F10Title()
        {
            InitializeComponent();
            // Lets the inner TextBlock bind to Title, but bindings set on this control from
            // outside also resolve against the control itself.
            DataContext = this;

        }

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                "Title",
                typeof(string),
                typeof(F10Title),
                new PropertyMetadata("F10标题")
            );

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }
}
