/*
 * Value-type text range made of a start offset and a length, usable wherever AvalonEdit expects an
 * ISegment. Equality and hashing compare both fields.
 */
using System;
using System.Globalization;

internal struct Segment : IEquatable<Segment>, ICSharpCode.AvalonEdit.Document.ISegment
{
    public readonly int StartOffset;
    public readonly int SegmentLength;

    public Segment(int offset, int length)
    {
        this.StartOffset = offset;
        this.SegmentLength = length;
    }

    public Segment(ICSharpCode.AvalonEdit.Document.ISegment segment)
    {
        this.StartOffset = segment.Offset;
        this.SegmentLength = segment.Length;
    }

    /// <summary>
    /// Sentinel for "no range". Both fields are -1, so EndOffset gives -2, and it equals only
    /// another (-1,-1) segment.
    /// </summary>
    public static readonly Segment Empty = new Segment(-1, -1);

    int ICSharpCode.AvalonEdit.Document.ISegment.Offset
    {
        get { return StartOffset; }
    }

    int ICSharpCode.AvalonEdit.Document.ISegment.Length
    {
        get { return SegmentLength; }
    }

    public int EndOffset
    {
        // The end is exclusive: offset 5 with length 3 yields 8.
        get { return StartOffset + SegmentLength; }
    }

    public override int GetHashCode()
    {
        // Mixes both fields, e.g. (5,2) hashes to 5 + 20602 = 20607. Unequal segments can collide,
        // and Equals separates them.
        return StartOffset + 10301 * SegmentLength;
    }

    public override bool Equals(object obj)
    {
        // Null and boxed values of other types return false.
        return obj is Segment && Equals((Segment)obj);
    }

    public bool Equals(Segment other)
    {
        return StartOffset == other.StartOffset && SegmentLength == other.SegmentLength;
    }

    public static bool operator ==(Segment left, Segment right)
    {
        return left.Equals(right);
    }

    public static bool operator !=(Segment left, Segment right)
    {
        return !left.Equals(right);
    }

    public override string ToString()
    {
        return "" + StartOffset.ToString(CultureInfo.InvariantCulture) + "" + SegmentLength.ToString(CultureInfo.InvariantCulture) + "";
    }
}
