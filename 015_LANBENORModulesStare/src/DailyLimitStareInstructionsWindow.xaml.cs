/*
 * Code-behind for the instructions window; its constructor only builds the content defined in
 * XAML.
 */
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Stare
{
	/// <summary>
	/// Interaction logic for DailyLimitStareInstructionsWindow.xaml
	/// </summary>
	public partial class DailyLimitStareInstructionsWindow : AIWindow
	{
		public DailyLimitStareInstructionsWindow()
		{
			this.InitializeComponent();
		}
	}
}
