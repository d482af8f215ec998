/*
 * Decodes a tagged binary stream into primitives, strings, byte arrays, lists, maps and nested
 * protocol structs. Every field begins with a head that gives its tag and wire type. All readers
 * share one forward-only cursor, _position, and each one starts with SkipToTag, which passes over
 * fields with lower tags; a struct's fields must therefore be read in ascending tag order. The
 * object and generic overloads go through ReadValue, which picks a reader from the .NET type and
 * recurses for list items, map entries and nested structs, whose ReadFrom calls back into this
 * stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// Reads what <see cref="ProtocolEncodeStream"/> writes. A read looks for its tag, skipping
    /// unknown fields before it; an absent field returns the value passed in, or raises when
    /// islRequire is set. A number may arrive in any width up to the one asked for.
    /// </summary>
    public class ProtocolDecodeStream
    {
        /// <summary>A field head: its tag and wire type.</summary>
        public class HeadData
        {
            /// <summary>
            /// The wire type, taken from the low four bits of the head byte.
            /// </summary>
            public byte type;
            /// <summary>
            /// Tags 0 to 14 fit in the head byte; larger tags are stored in a second byte.
            /// </summary>
            public int tag;
        }

        /// <summary>
        /// The buffer is never modified; only _position moves.
        /// </summary>
        private readonly byte[] _buffer;
        /// <summary>
        /// The cursor only moves forward, so once a field with a higher tag has been read, a lower
        /// tag in the same struct can no longer be found.
        /// </summary>
        private int _position;

        public ProtocolDecodeStream(byte[] bytes)
        {
            // A null input becomes an empty buffer, so optional reads return their defaults and
            // required reads throw Missing.
            _buffer = bytes ?? new byte[0];
        }

        /// <summary>
        /// Decodes the head at the cursor without moving it and returns the head's length in bytes,
        /// 1 or 2.
        /// </summary>
        private int PeekHead(HeadData head)
        {
            if (_position >= _buffer.Length)
            {
                throw new InvalidDataException("read past the end of the buffer");
            }
            byte b = _buffer[_position];
            // Head byte 0x23 gives tag 2 and type 3.
            head.type = (byte)(b & 0x0F);
            head.tag = (b & 0xF0) >> 4;
            // A high nibble of 15 means the real tag is in the next byte: 0xF2 followed by 0x14
            // gives tag 20, type 2 and a length of 2.
            if (head.tag == 15)
            {
                head.tag = ReadByteAt(_position + 1);
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Like PeekHead, but moves the cursor past the head.
        /// </summary>
        private HeadData ReadHead()
        {
            HeadData head = new HeadData();
            _position += PeekHead(head);
            return head;
        }

        private byte ReadByteAt(int index)
        {
            if (index >= _buffer.Length)
            {
                throw new InvalidDataException("read past the end of the buffer");
            }
            return _buffer[index];
        }

        /// <summary>
        /// Reads width bytes, most significant first, and advances past them; bytes 01 02 give 258.
        /// Bounds are checked before anything is consumed.
        /// </summary>
        private ulong ReadBigEndian(int width)
        {
            if (_position + width > _buffer.Length)
            {
                throw new InvalidDataException("read past the end of the buffer");
            }
            ulong value = 0;
            for (int i = 0; i < width; i++)
            {
                value = (value << 8) | _buffer[_position++];
            }
            return value;
        }

        /// <summary>Moves to the field with this tag; false (nothing consumed) when the struct ends or a later tag comes first.</summary>
        private bool SkipToTag(int tag)
        {
            // Fields are expected in ascending tag order. When looking for tag 3 past fields 1 and
            // 2, both are skipped. If field 5 comes next, the method returns false without
            // consuming it, so a later read for tag 5 still finds it.
            HeadData head = new HeadData();
            while (_position < _buffer.Length)
            {
                int length = PeekHead(head);
                if (head.type == ProtocolStruct.STRUCT_END || tag <= head.tag)
                {
                    // Hitting a struct end, or a tag above the one sought, stops the search
                    // without consuming that field.
                    return tag == head.tag && head.type != ProtocolStruct.STRUCT_END;
                }
                _position += length;
                SkipField(head.type);
            }
            return false;
        }

        /// <summary>
        /// Expects the head to be consumed already, and moves the cursor past the field's payload.
        /// </summary>
        private void SkipField(byte type)
        {
            switch (type)
            {
                case ProtocolStruct.BYTE: _position += 1; break;
                case ProtocolStruct.SHORT: _position += 2; break;
                case ProtocolStruct.INT: _position += 4; break;
                case ProtocolStruct.LONG: _position += 8; break;
                case ProtocolStruct.FLOAT: _position += 4; break;
                case ProtocolStruct.DOUBLE: _position += 8; break;
                // A one-byte length followed by that many bytes.
                case ProtocolStruct.STRING1: _position += 1 + ReadByteAt(_position); break;
                // ReadBigEndian itself moves past the four length bytes, and the string's length
                // is then added.
                case ProtocolStruct.STRING4: _position += (int)ReadBigEndian(4); break;
                case ProtocolStruct.MAP:
                    {
                        // A map starts with its entry count as an int at tag 0; each key and each
                        // value then has its own head, so there are size × 2 fields to skip.
                        int size = Read(0, 0, true);
                        for (int i = 0; i < size * 2; i++)
                        {
                            SkipField(ReadHead().type);
                        }
                        break;
                    }
                case ProtocolStruct.LIST:
                    {
                        int size = Read(0, 0, true);
                        for (int i = 0; i < size; i++)
                        {
                            SkipField(ReadHead().type);
                        }
                        break;
                    }
                case ProtocolStruct.SIMPLE_LIST:
                    {
                        // A simple list holds an element head, then a length at tag 0, then that
                        // many raw bytes.
                        ReadHead();
                        _position += Read(0, 0, true);
                        break;
                    }
                // A nested struct is skipped through its end marker; deeper nesting is handled by
                // the recursion through SkipField.
                case ProtocolStruct.STRUCT_BEGIN: SkipToStructEnd(0); break;
                case ProtocolStruct.STRUCT_END:
                // These markers carry no payload.
                case ProtocolStruct.ZERO_TAG: break;
                default: throw new InvalidDataException("invalid type " + type);
            }
            // Fixed-width skips are not checked byte by byte, so one check here catches a skip
            // past the end.
            if (_position > _buffer.Length)
            {
                throw new InvalidDataException("read past the end of the buffer");
            }
        }

        /// <summary>Skips fields up to the next struct begin marker and consumes it.</summary>
        public HeadData SkipToStructBegin()
        {
            // Reading past the end throws from PeekHead, so a missing struct begin cannot loop
            // forever.
            while (true)
            {
                HeadData head = ReadHead();
                if (head.type == ProtocolStruct.STRUCT_BEGIN)
                {
                    return head;
                }
                SkipField(head.type);
            }
        }

        /// <summary>Skips the rest of the current struct, including its end marker.</summary>
        public void SkipToStructEnd(int tag)
        {
            while (true)
            {
                HeadData head = ReadHead();
                if (head.type == ProtocolStruct.STRUCT_END)
                {
                    return;
                }
                SkipField(head.type);
            }
        }

        private static InvalidDataException Missing(int tag)
        {
            return new InvalidDataException("required field " + tag + " does not exist");
        }

        private static InvalidDataException Mismatch(int tag, byte type)
        {
            return new InvalidDataException("type mismatch at tag " + tag + ": wire type " + type);
        }

        /// <summary>A whole number at the tag, in any width up to maxType.</summary>
        private bool ReadIntegral(int tag, bool islRequire, byte maxType, out long value)
        {
            // value stays 0 when the field is absent and not required.
            value = 0;
            if (!SkipToTag(tag))
            {
                if (islRequire)
                {
                    throw Missing(tag);
                }
                return false;
            }
            HeadData head = ReadHead();
            // ZERO_TAG carries no payload and always stands for 0. Any other wire type wider than
            // maxType is rejected.
            if (head.type > maxType && head.type != ProtocolStruct.ZERO_TAG)
            {
                throw Mismatch(tag, head.type);
            }
            switch (head.type)
            {
                case ProtocolStruct.ZERO_TAG: value = 0; break;
                // Each width is sign-extended, so a byte 0xFF reads as -1.
                case ProtocolStruct.BYTE: value = (sbyte)ReadBigEndian(1); break;
                case ProtocolStruct.SHORT: value = (short)ReadBigEndian(2); break;
                case ProtocolStruct.INT: value = (int)ReadBigEndian(4); break;
                case ProtocolStruct.LONG: value = (long)ReadBigEndian(8); break;
            }
            return true;
        }

        public bool Read(bool b, int tag, bool islRequire)
        {
            // Any nonzero number reads as true.
            return ReadIntegral(tag, islRequire, ProtocolStruct.BYTE, out long v) ? v != 0 : b;
        }

        public byte Read(byte b, int tag, bool islRequire)
        {
            return ReadIntegral(tag, islRequire, ProtocolStruct.BYTE, out long v) ? (byte)v : b;
        }

        public sbyte Read(sbyte b, int tag, bool islRequire)
        {
            return ReadIntegral(tag, islRequire, ProtocolStruct.BYTE, out long v) ? (sbyte)v : b;
        }

        public short Read(short n, int tag, bool islRequire)
        {
            return ReadIntegral(tag, islRequire, ProtocolStruct.SHORT, out long v) ? (short)v : n;
        }

        public ushort Read(ushort n, int tag, bool islRequire)
        {
            // A ushort accepts values up to INT width, because values above 32767 do not fit a
            // signed short and may arrive wider.
            return ReadIntegral(tag, islRequire, ProtocolStruct.INT, out long v) ? (ushort)v : n;
        }

        public int Read(int n, int tag, bool islRequire)
        {
            return ReadIntegral(tag, islRequire, ProtocolStruct.INT, out long v) ? (int)v : n;
        }

        public uint Read(uint n, int tag, bool islRequire)
        {
            // A uint accepts values up to LONG width for the same reason.
            return ReadIntegral(tag, islRequire, ProtocolStruct.LONG, out long v) ? (uint)v : n;
        }

        public long Read(long n, int tag, bool islRequire)
        {
            return ReadIntegral(tag, islRequire, ProtocolStruct.LONG, out long v) ? v : n;
        }

        public long ReadUInt32(long n, int tag, bool islRequire)
        {
            // The value is returned as a long and read as any whole number up to LONG width.
            return Read(n, tag, islRequire);
        }

        public float Read(float n, int tag, bool islRequire)
        {
            return (float)ReadReal(n, tag, islRequire, ProtocolStruct.FLOAT);
        }

        public double Read(double n, int tag, bool islRequire)
        {
            return ReadReal(n, tag, islRequire, ProtocolStruct.DOUBLE);
        }

        /// <summary>
        /// A FLOAT field is accepted for both float and double. A DOUBLE field is accepted only
        /// when a double is asked for, so reading one into a float raises Mismatch.
        /// </summary>
        private double ReadReal(double n, int tag, bool islRequire, byte maxType)
        {
            if (!SkipToTag(tag))
            {
                if (islRequire)
                {
                    throw Missing(tag);
                }
                return n;
            }
            HeadData head = ReadHead();
            if (head.type == ProtocolStruct.ZERO_TAG)
            {
                return 0;
            }
            if (head.type == ProtocolStruct.FLOAT)
            {
                // The four big-endian bytes hold the float's raw bits, which are reinterpreted,
                // not converted.
                return BitConverter.ToSingle(BitConverter.GetBytes((int)ReadBigEndian(4)), 0);
            }
            if (head.type == ProtocolStruct.DOUBLE && maxType == ProtocolStruct.DOUBLE)
            {
                return BitConverter.Int64BitsToDouble((long)ReadBigEndian(8));
            }
            throw Mismatch(tag, head.type);
        }

        public string Read(string s, int tag, bool islRequire)
        {
            if (!SkipToTag(tag))
            {
                if (islRequire)
                {
                    throw Missing(tag);
                }
                return s;
            }
            HeadData head = ReadHead();
            int length;
            // STRING1 has a one-byte length and STRING4 a four-byte length. A four-byte length of
            // 2^31 or more casts to a negative number and is rejected below.
            if (head.type == ProtocolStruct.STRING1)
            {
                length = (int)ReadBigEndian(1);
            }
            else if (head.type == ProtocolStruct.STRING4)
            {
                length = (int)ReadBigEndian(4);
            }
            else
            {
                throw Mismatch(tag, head.type);
            }
            if (length < 0 || _position + length > _buffer.Length)
            {
                throw new InvalidDataException("string length " + length + " out of range at tag " + tag);
            }
            // The bytes are decoded as UTF-8.
            string value = Encoding.UTF8.GetString(_buffer, _position, length);
            _position += length;
            return value;
        }

        /// <summary>A simple list of bytes, or a list whose items are bytes.</summary>
        public byte[] Read(byte[] bytes, int tag, bool islRequire)
        {
            if (!SkipToTag(tag))
            {
                if (islRequire)
                {
                    throw Missing(tag);
                }
                return bytes;
            }
            HeadData head = ReadHead();
            if (head.type == ProtocolStruct.SIMPLE_LIST)
            {
                // A simple list must hold bytes; its length follows as an int at tag 0, then the
                // raw bytes.
                HeadData inner = ReadHead();
                if (inner.type != ProtocolStruct.BYTE)
                {
                    throw Mismatch(tag, inner.type);
                }
                int length = Read(0, 0, true);
                if (length < 0 || _position + length > _buffer.Length)
                {
                    throw new InvalidDataException("byte list length " + length + " out of range at tag " + tag);
                }
                byte[] value = new byte[length];
                Buffer.BlockCopy(_buffer, _position, value, 0, length);
                _position += length;
                return value;
            }
            if (head.type == ProtocolStruct.LIST)
            {
                // The list form stores each byte as its own field at tag 0.
                int size = Read(0, 0, true);
                byte[] value = new byte[size];
                for (int i = 0; i < size; i++)
                {
                    value[i] = Read((byte)0, 0, true);
                }
                return value;
            }
            throw Mismatch(tag, head.type);
        }

        /// <summary>A value of the boxed value's run-time type (callers pass boxed bools).</summary>
        public object Read(object o, int tag, bool islRequire)
        {
            // The runtime type of o chooses the reader, so null cannot be accepted.
            if (o == null)
            {
                throw new ArgumentNullException(nameof(o), "the value's type decides how tag " + tag + " is read");
            }
            return ReadValue(o.GetType(), o, tag, islRequire);
        }

        public T Read<T>(T o, int tag, bool islRequire)
        {
            // The runtime type of a non-null o takes priority over T, so an instance of a derived
            // struct is read as that type.
            Type type = o != null ? o.GetType() : typeof(T);
            return (T)ReadValue(type, o, tag, islRequire);
        }

        public List<T> Read<T>(List<T> list, int tag, bool islRequire)
        {
            return (List<T>)ReadValue(typeof(List<T>), list, tag, islRequire);
        }

        public Dictionary<K, V> Read<K, V>(Dictionary<K, V> map, int tag, bool islRequire)
        {
            return (Dictionary<K, V>)ReadValue(typeof(Dictionary<K, V>), map, tag, islRequire);
        }

        /// <summary>
        /// A value of type T (a nested struct, usually). An absent struct reads as a new, empty one, as the
        /// generated readers' callers use it (a quote's stOtherData, say); any other absent value as default(T).
        /// </summary>
        public T Read<T>(int tag, bool islRequire)
        {
            object value = ReadValue(typeof(T), null, tag, islRequire);
            // An absent struct reads as a new empty instance; abstract struct types stay
            // default(T).
            if (value == null && typeof(ProtocolStruct).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
            {
                value = Activator.CreateInstance(typeof(T));
            }
            return value == null ? default(T) : (T)value;
        }

        /// <summary>A whole struct written without markers (its fields alone, as WriteTo writes them into a fresh stream).</summary>
        public T Read<T>() where T : ProtocolStruct, new()
        {
            // Reads fields until the struct's own ReadFrom stops, with no begin or end markers
            // around them.
            T value = new T();
            value.ReadFrom(this);
            return value;
        }

        private object ReadValue(Type type, object proto, int tag, bool islRequire)
        {
            // Nullable types are unwrapped, so int? is read as int; an absent optional field
            // returns proto unchanged.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
            {
                // Enums are read as whole numbers up to LONG width; an absent field gives proto,
                // or the enum's 0 when proto is null.
                return ReadIntegral(tag, islRequire, ProtocolStruct.LONG, out long v) ? Enum.ToObject(type, v) : (proto ?? Enum.ToObject(type, 0));
            }
            switch (Type.GetTypeCode(type))
            {
                // Primitives go to the typed overloads, with proto as their default value.
                case TypeCode.Boolean: return Read(proto is bool b && b, tag, islRequire);
                case TypeCode.Byte: return Read(proto is byte b1 ? b1 : (byte)0, tag, islRequire);
                case TypeCode.SByte: return Read(proto is sbyte b2 ? b2 : (sbyte)0, tag, islRequire);
                case TypeCode.Int16: return Read(proto is short s ? s : (short)0, tag, islRequire);
                case TypeCode.UInt16: return Read(proto is ushort us ? us : (ushort)0, tag, islRequire);
                case TypeCode.Int32: return Read(proto is int i ? i : 0, tag, islRequire);
                case TypeCode.UInt32: return Read(proto is uint ui ? ui : 0u, tag, islRequire);
                case TypeCode.Int64: return Read(proto is long l ? l : 0L, tag, islRequire);
                case TypeCode.Single: return Read(proto is float f ? f : 0f, tag, islRequire);
                case TypeCode.Double: return Read(proto is double d ? d : 0d, tag, islRequire);
                case TypeCode.String: return Read(proto as string, tag, islRequire);
            }
            if (type == typeof(byte[]))
            {
                return Read(proto as byte[], tag, islRequire);
            }
            if (!SkipToTag(tag))
            {
                if (islRequire)
                {
                    throw Missing(tag);
                }
                return proto;
            }
            HeadData head = ReadHead();
            if (typeof(ProtocolStruct).IsAssignableFrom(type))
            {
                if (head.type != ProtocolStruct.STRUCT_BEGIN)
                {
                    throw Mismatch(tag, head.type);
                }
                ProtocolStruct value = (ProtocolStruct)Activator.CreateInstance(type);
                value.ReadFrom(this);
                // After ReadFrom, SkipToStructEnd consumes any fields the type did not read, plus
                // the end marker, so a reader still accepts a struct that has extra fields.
                SkipToStructEnd(0);
                return value;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                if (head.type != ProtocolStruct.MAP)
                {
                    throw Mismatch(tag, head.type);
                }
                Type[] args = type.GetGenericArguments();
                IDictionary map = (IDictionary)Activator.CreateInstance(type);
                // Map keys are read at tag 0 and values at tag 1; a duplicate key keeps the last
                // value read.
                int size = Read(0, 0, true);
                for (int i = 0; i < size; i++)
                {
                    object key = ReadValue(args[0], null, 0, true);
                    object value = ReadValue(args[1], null, 1, true);
                    map[key] = value;
                }
                return map;
            }
            // Arrays and List<T> share the LIST wire form, and each element is read at tag 0.
            Type elementType = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (elementType != null)
            {
                if (head.type != ProtocolStruct.LIST)
                {
                    throw Mismatch(tag, head.type);
                }
                int size = Read(0, 0, true);
                if (size < 0)
                {
                    throw new InvalidDataException("list size " + size + " out of range at tag " + tag);
                }
                // Elements are collected in a List first, then copied into an array of exactly
                // size elements when an array was asked for.
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
                for (int i = 0; i < size; i++)
                {
                    list.Add(ReadValue(elementType, null, 0, true));
                }
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(elementType, size);
                    list.CopyTo(array, 0);
                    return array;
                }
                return list;
            }
            // A type that is not a primitive, string, byte array, enum, struct, Dictionary, List
            // or array cannot be decoded.
            throw new InvalidDataException("cannot decode type " + type.FullName);
        }
    }
}
