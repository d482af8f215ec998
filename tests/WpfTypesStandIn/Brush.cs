// Test-only stand-in for a WPF type (PresentationCore); holds no rendering.
namespace System.Windows.Media
{
    public abstract class Brush
    {
    }
}
