using System.Text;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// Base of every wire struct. A struct writes its fields as tag-type-value items
    /// (<see cref="ProtocolEncodeStream"/>), reads them back (<see cref="ProtocolDecodeStream"/>)
    /// and prints them for logs (<see cref="ProtocolDisplayer"/>).
    /// </summary>
    public abstract class ProtocolStruct
    {
        // Wire types, the low nibble of a head byte.
        internal const byte BYTE = 0;
        internal const byte SHORT = 1;
        internal const byte INT = 2;
        internal const byte LONG = 3;
        internal const byte FLOAT = 4;
        internal const byte DOUBLE = 5;
        internal const byte STRING1 = 6;
        internal const byte STRING4 = 7;
        internal const byte MAP = 8;
        internal const byte LIST = 9;
        public const byte STRUCT_BEGIN = 10;
        public const byte STRUCT_END = 11;
        internal const byte ZERO_TAG = 12;
        internal const byte SIMPLE_LIST = 13;

        public abstract void WriteTo(ProtocolEncodeStream es);

        public abstract void ReadFrom(ProtocolDecodeStream _is);

        public abstract void Display(StringBuilder _os, int _level);
    }
}
