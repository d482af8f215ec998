// Stand-in for AvalonEdit's OffsetChangeMappingType (ICSharpCode.AvalonEdit, not served); values as in AvalonEdit.
namespace ICSharpCode.AvalonEdit.Document
{
    public enum OffsetChangeMappingType
    {
        Normal,
        RemoveAndInsert,
    }
}
