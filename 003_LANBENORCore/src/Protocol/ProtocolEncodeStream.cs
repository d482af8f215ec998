/*
 * Encodes values into a byte buffer as tagged fields. Each Write picks the narrowest wire type,
 * emits a head through WriteHead, then writes the payload through WriteBigEndian or as raw bytes.
 * Integers step down from long to int to short to byte until the value fits. Structs write their
 * fields into the same stream between STRUCT_BEGIN and STRUCT_END, and lists and maps recurse
 * through WriteObject. One buffer therefore holds the whole tree until ToByteArray copies it out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// Writes tag-type-value items: a head byte with the tag in the high nibble and the type in the
    /// low one (tags of 15 and up go in a following byte), then the value big-endian in its smallest
    /// width. A null value is written as nothing, so the reader keeps its default.
    /// A stream made from a parent writes into the parent's buffer.
    /// </summary>
    public class ProtocolEncodeStream
    {
        /// <summary>
        /// Grows as needed; a child stream shares its parent's instance, so both append to one
        /// sequence.
        /// </summary>
        private readonly MemoryStream _buffer;

        public ProtocolEncodeStream()
        {
            _buffer = new MemoryStream(128);
        }

        public ProtocolEncodeStream(ProtocolEncodeStream parent)
        {
            _buffer = parent == null ? new MemoryStream(128) : parent._buffer;
        }

        public byte[] ToByteArray()
        {
            return _buffer.ToArray();
        }

        /// <summary>Writes a head and returns its tag (BlockDetail pairs STRUCT_BEGIN and STRUCT_END this way).</summary>
        public int WriteHead(byte type, int tag)
        {
            if (tag < 15)
            {
                // Example: tag 3 with type 2 gives the single byte 0x32.
                _buffer.WriteByte((byte)((tag << 4) | type));
            }
            else
            {
                // A high nibble of 15 marks the long form: tag 20 with type 2 writes F2 14.
                _buffer.WriteByte((byte)(0xF0 | type));
                _buffer.WriteByte((byte)tag);
            }
            return tag;
        }

        private void WriteBigEndian(ulong value, int width)
        {
            // Emits the low width bytes, most significant first: 0x1234 at width 2 gives 12 34.
            // Sign-extended negatives keep only their low bytes, so short -200 gives FF 38.
            for (int shift = (width - 1) * 8; shift >= 0; shift -= 8)
            {
                _buffer.WriteByte((byte)(value >> shift));
            }
        }

        public void Write(bool b, int tag)
        {
            Write((byte)(b ? 1 : 0), tag);
        }

        public void Write(byte b, int tag)
        {
            // Zero, and so false, is sent as a ZERO_TAG head with no payload byte.
            if (b == 0)
            {
                WriteHead(ProtocolStruct.ZERO_TAG, tag);
            }
            else
            {
                WriteHead(ProtocolStruct.BYTE, tag);
                _buffer.WriteByte(b);
            }
        }

        public void Write(sbyte b, int tag)
        {
            Write((byte)b, tag);
        }

        public void Write(short n, int tag)
        {
            // Example: -5 takes the byte path as FB, while 300 needs SHORT and writes 01 2C.
            if (n >= sbyte.MinValue && n <= sbyte.MaxValue)
            {
                Write((byte)(sbyte)n, tag);
            }
            else
            {
                WriteHead(ProtocolStruct.SHORT, tag);
                WriteBigEndian((ulong)n, 2);
            }
        }

        public void Write(ushort n, int tag)
        {
            // Widened to int because ushort values above 32767, such as 40000, need the four-byte
            // form.
            Write((int)n, tag);
        }

        public void Write(int n, int tag)
        {
            // Example: 70000 is outside short range and writes INT 00 01 11 70.
            if (n >= short.MinValue && n <= short.MaxValue)
            {
                Write((short)n, tag);
            }
            else
            {
                WriteHead(ProtocolStruct.INT, tag);
                WriteBigEndian((ulong)n, 4);
            }
        }

        public void Write(uint n, int tag)
        {
            // Widened to long so values above int.MaxValue get the eight-byte LONG form.
            Write((long)n, tag);
        }

        public void Write(long n, int tag)
        {
            if (n >= int.MinValue && n <= int.MaxValue)
            {
                Write((int)n, tag);
            }
            else
            {
                WriteHead(ProtocolStruct.LONG, tag);
                WriteBigEndian((ulong)n, 8);
            }
        }

        /// <summary>An unsigned 32-bit value kept in a long; written as a long so values above int.MaxValue survive.</summary>
        public void WriteUInt32(long n, int tag)
        {
            Write(n, tag);
        }

        public void Write(float n, int tag)
        {
            WriteHead(ProtocolStruct.FLOAT, tag);
            // Floats are never narrowed: the IEEE bits come from a same-machine byte round trip,
            // then go out big-endian.
            WriteBigEndian((uint)BitConverter.ToInt32(BitConverter.GetBytes(n), 0), 4);
        }

        public void Write(double n, int tag)
        {
            WriteHead(ProtocolStruct.DOUBLE, tag);
            WriteBigEndian((ulong)BitConverter.DoubleToInt64Bits(n), 8);
        }

        public void Write(string s, int tag)
        {
            if (s == null)
            {
                return;
            }
            // The length rule counts UTF-8 bytes, not characters. For example, 100 common Chinese
            // characters take 300 bytes and need STRING4, while an empty string is STRING1 with
            // length 0.
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            if (bytes.Length > 255)
            {
                WriteHead(ProtocolStruct.STRING4, tag);
                WriteBigEndian((uint)bytes.Length, 4);
            }
            else
            {
                WriteHead(ProtocolStruct.STRING1, tag);
                _buffer.WriteByte((byte)bytes.Length);
            }
            _buffer.Write(bytes, 0, bytes.Length);
        }

        /// <summary>A byte array as a simple list: head, a BYTE head, the length at tag 0, the bytes.</summary>
        public void Write(byte[] bytes, int tag)
        {
            if (bytes == null)
            {
                return;
            }
            WriteHead(ProtocolStruct.SIMPLE_LIST, tag);
            // This BYTE head at tag 0 only names the element type and carries no payload.
            WriteHead(ProtocolStruct.BYTE, 0);
            // The length is narrowed like any int, so an empty array writes a ZERO_TAG head and a
            // five-byte array writes a one-byte length.
            Write(bytes.Length, 0);
            _buffer.Write(bytes, 0, bytes.Length);
        }

        public void Write(ProtocolStruct o, int tag)
        {
            if (o == null)
            {
                return;
            }
            WriteHead(ProtocolStruct.STRUCT_BEGIN, tag);
            // Fields go into this same stream, so they land between the begin and end heads.
            o.WriteTo(this);
            WriteHead(ProtocolStruct.STRUCT_END, 0);
        }

        public void Write<T>(List<T> list, int tag)
        {
            WriteCollection(list, tag);
        }

        public void Write<T>(ICollection<T> list, int tag)
        {
            WriteCollection(list, tag);
        }

        public void Write<K, V>(Dictionary<K, V> map, int tag)
        {
            WriteMap(map, tag);
        }

        public void Write<K, V>(IDictionary<K, V> map, int tag)
        {
            // Null is checked first because the Dictionary copy constructor rejects it; the copy
            // is made because WriteMap takes the non-generic IDictionary.
            if (map != null)
            {
                WriteMap(new Dictionary<K, V>(map), tag);
            }
        }

        /// <summary>Any value, by its run-time type (enums as their number).</summary>
        public void Write<T>(T value, int tag)
        {
            WriteObject(value, tag);
        }

        private void WriteObject(object o, int tag)
        {
            // String and byte[] come before the enumerable case so they keep their own encodings,
            // and dictionaries come before lists so they are written as maps.
            switch (o)
            {
                case null: return;
                case bool b: Write(b, tag); return;
                case byte b: Write(b, tag); return;
                case sbyte b: Write(b, tag); return;
                case short n: Write(n, tag); return;
                case ushort n: Write(n, tag); return;
                case int n: Write(n, tag); return;
                case uint n: Write(n, tag); return;
                case long n: Write(n, tag); return;
                case float f: Write(f, tag); return;
                case double d: Write(d, tag); return;
                case string s: Write(s, tag); return;
                case byte[] bytes: Write(bytes, tag); return;
                case ProtocolStruct st: Write(st, tag); return;
                // Enums go out as their numeric value, narrowed like any long.
                case Enum e: Write(Convert.ToInt64(e), tag); return;
                case IDictionary map: WriteMap(map, tag); return;
                case IEnumerable list: WriteCollection(list, tag); return;
            }
            // Any other type, for example char or decimal, cannot be encoded and throws.
            throw new ArgumentException("cannot encode type " + o.GetType().FullName);
        }

        private void WriteCollection(IEnumerable list, int tag)
        {
            if (list == null)
            {
                return;
            }
            List<object> items = new List<object>();
            foreach (object item in list)
            {
                items.Add(item);
            }
            WriteHead(ProtocolStruct.LIST, tag);
            Write(items.Count, 0);
            foreach (object item in items)
            {
                WriteObject(item, 0);
            }
        }

        private void WriteMap(IDictionary map, int tag)
        {
            if (map == null)
            {
                return;
            }
            WriteHead(ProtocolStruct.MAP, tag);
            Write(map.Count, 0);
            foreach (DictionaryEntry entry in map)
            {
                WriteObject(entry.Key, 0);
                // Keys always use tag 0 and values tag 1, pair after pair.
                WriteObject(entry.Value, 1);
            }
        }
    }
}
