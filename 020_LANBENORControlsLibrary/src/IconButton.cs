/*
 * Button that shows an icon looked up as a resource by ResourceKey, plus a title and an icon size
 * for its template. The lookup runs whenever ResourceKey changes and again on Loaded.
 * TryFindResource searches the element tree, so a key set before the button joins a tree may find
 * nothing until then. The result goes into Icon, which outside code can read but only this class
 * can set.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 图标按钮：ResourceKey 为图标资源的键，Title 为图标旁的文字
    /// </summary>
    public class IconButton : Button
    {
        public static readonly DependencyProperty ResourceKeyProperty =
            DependencyProperty.Register("ResourceKey", typeof(string), typeof(IconButton), new PropertyMetadata(null, (d, e) => ((IconButton)d).FindIcon()));

        /// <summary>
        /// The key stays private, so Icon can be written only through it, as FindIcon does.
        /// </summary>
        private static readonly DependencyPropertyKey IconPropertyKey =
            DependencyProperty.RegisterReadOnly("Icon", typeof(object), typeof(IconButton), new PropertyMetadata(null));

        public static readonly DependencyProperty IconProperty = IconPropertyKey.DependencyProperty;

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(IconButton), new PropertyMetadata(null));

        /// <summary>
        /// NaN defaults mean no explicit size, which WPF layout treats as automatic.
        /// </summary>
        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register("IconWidth", typeof(double), typeof(IconButton), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register("IconHeight", typeof(double), typeof(IconButton), new PropertyMetadata(double.NaN));

        static IconButton()
        {
            // Points the default style key at this type, so a theme style for IconButton applies
            // instead of the plain Button style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(IconButton), new FrameworkPropertyMetadata(typeof(IconButton)));
        }

        public IconButton()
        {
            Loaded += (s, e) => FindIcon();
        }

        /// <summary>
        /// ResourceKey 指向的图标资源
        /// </summary>
        public object Icon
        {
            get { return GetValue(IconProperty); }
        }

        public string ResourceKey
        {
            get { return (string)GetValue(ResourceKeyProperty); }
            set { SetValue(ResourceKeyProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// 图标的宽、高
        /// </summary>
        public double IconWidth
        {
            get { return (double)GetValue(IconWidthProperty); }
            set { SetValue(IconWidthProperty, value); }
        }

        public double IconHeight
        {
            get { return (double)GetValue(IconHeightProperty); }
            set { SetValue(IconHeightProperty, value); }
        }

        private void FindIcon()
        {
            // An empty or null key clears Icon; a key with no matching resource also yields null,
            // because TryFindResource returns null when nothing is found.
            SetValue(IconPropertyKey, string.IsNullOrEmpty(ResourceKey) ? null : TryFindResource(ResourceKey));
        }
    }
}
