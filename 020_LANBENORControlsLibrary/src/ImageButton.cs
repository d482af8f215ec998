/*
 * Button that carries two image paths for its template: one for the normal state and one for hover
 * or focus. The static constructor makes a theme style keyed to ImageButton apply.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 图片按钮：平时显示 ImagePath，鼠标悬停或获得焦点时显示 ImagePathFocus
    /// </summary>
    public class ImageButton : Button
    {
        /// <summary>
        /// Both paths default to null, and this class never reads them itself.
        /// </summary>
        public static readonly DependencyProperty ImagePathProperty =
            DependencyProperty.Register("ImagePath", typeof(string), typeof(ImageButton), new PropertyMetadata(null));

        public static readonly DependencyProperty ImagePathFocusProperty =
            DependencyProperty.Register("ImagePathFocus", typeof(string), typeof(ImageButton), new PropertyMetadata(null));

        static ImageButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
        }

        public string ImagePath
        {
            get { return (string)GetValue(ImagePathProperty); }
            set { SetValue(ImagePathProperty, value); }
        }

        public string ImagePathFocus
        {
            get { return (string)GetValue(ImagePathFocusProperty); }
            set { SetValue(ImagePathFocusProperty, value); }
        }
    }
}
