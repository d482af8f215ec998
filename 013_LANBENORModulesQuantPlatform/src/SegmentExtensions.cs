/*
 * Offset-containment and overlap helpers for AvalonEdit segments.
 */
using System;

internal static class SegmentExtensions
{
    public static bool ContainsOffset(this ICSharpCode.AvalonEdit.Document.ISegment segment, int offset)
    {
        int segmentStart = segment.Offset;
        int segmentEnd = segmentStart + segment.Length;
        // Both ends are inclusive, so an offset equal to the end counts as inside.
        return offset >= segmentStart && offset <= segmentEnd;
    }

    public static Segment Intersect(this ICSharpCode.AvalonEdit.Document.ISegment s1, ICSharpCode.AvalonEdit.Document.ISegment s2)
    {
        int s = Math.Max(s1.Offset, s2.Offset);
        int e = Math.Min(s1.EndOffset, s2.EndOffset);
        // Disjoint ranges give Segment.Empty. Touching ranges, e.g. [2,5) and [5,8), give a
        // zero-length segment at 5.
        if (e < s)
            return Segment.Empty;
        else
            return new Segment(s, e - s);
    }
}
