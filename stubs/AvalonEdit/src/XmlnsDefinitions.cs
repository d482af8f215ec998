// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit, not served): the XAML namespace AvalonEdit maps its editor to.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]
