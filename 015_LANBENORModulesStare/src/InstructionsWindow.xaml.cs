/*
 * Code-behind for an AIWindow that only loads its XAML-defined content.
 */
namespace LANBENOR.Modules.Stare
{
    using LANBENOR.ControlsLibrary;

    public partial class InstructionsWindow : AIWindow
    {
        public InstructionsWindow()
        {
            this.InitializeComponent();
        }
    }
}
