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
            // Lets the inner TextBlock bind to Title, while bindings set on this control from
            // outside still resolve against the inherited context.
            var root = Content as FrameworkElement;
            if (root != null) root.DataContext = this;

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
