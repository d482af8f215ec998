// Test-only stand-in for a WPF type (PresentationCore): the enum a model record of the message
// centre carries, so the records can be read from JSON where WPF cannot run.
namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2,
    }
}
