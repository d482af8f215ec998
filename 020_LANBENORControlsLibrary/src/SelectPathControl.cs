/*
 * Wraps a single TextBox whose text is exposed as Path; reading or writing Path goes straight to
 * the box, with no checking of the path.
 */
using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 路径选择框
    /// </summary>
    public class SelectPathControl : ContentControl
    {
        private readonly TextBox pathBox = new TextBox();

        public SelectPathControl()
        {
            Content = pathBox;
        }

        /// <summary>
        /// 输入框中的路径
        /// </summary>
        public string Path
        {
            get { return pathBox.Text; }
            set { pathBox.Text = value; }
        }
    }
}
