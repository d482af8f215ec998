/*
 * Shows the user agreement text from an embedded resource in a window owned by the application's
 * main window.
 */
using System.Reflection;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;

namespace LANBENOR.App {
	/// <summary>
	/// UserProtocolWindow.xaml 的交互逻辑
	/// </summary>
	public partial class UserProtocolWindow : AIWindow {
		public UserProtocolWindow() {
			this.InitializeComponent();
			this.Owner = Application.Current.MainWindow;
			LoadText();
		}

		public void LoadText() {
			var stream = Assembly.GetExecutingAssembly().GetResourceStream("Resources/用户协议.txt");
			byte[] data = new byte[stream.Length];
			// The whole resource is read in one call into a buffer sized from the stream length
			// and then decoded as UTF-8.
			stream.Read(data, 0, (int)stream.Length);
			textBlock.Text = Encoding.UTF8.GetString(data, 0, data.Length);
		}
	}
}
