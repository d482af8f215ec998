using System;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// Growing byte queue that joins split frames. GetPacketLength peeks at the 4-byte big-endian
    /// length at the reader index without moving it, so ReadableBytes can be compared with it.
    /// </summary>
    public class ByteBuffer
    {
        private byte[] _buffer;
        private int _readerIndex;
        private int _writerIndex;
        private int _markedReaderIndex;

        private ByteBuffer(int capacity)
        {
            _buffer = new byte[Math.Max(capacity, 16)];
        }

        public static ByteBuffer Allocate(int capacity)
        {
            return new ByteBuffer(capacity);
        }

        public void WriteBytes(byte[] bytes, int offset, int length)
        {
            if (_writerIndex + length > _buffer.Length)
            {
                byte[] grown = new byte[Math.Max(_buffer.Length * 2, _writerIndex + length)];
                Buffer.BlockCopy(_buffer, 0, grown, 0, _writerIndex);
                _buffer = grown;
            }
            Buffer.BlockCopy(bytes, offset, _buffer, _writerIndex, length);
            _writerIndex += length;
        }

        public void MarkReaderIndex()
        {
            _markedReaderIndex = _readerIndex;
        }

        public void ResetReaderIndex()
        {
            _readerIndex = _markedReaderIndex;
        }

        public int ReadableBytes()
        {
            return _writerIndex - _readerIndex;
        }

        /// <summary>The frame length (it counts its own 4 bytes); 0 while fewer than 4 bytes are held.</summary>
        public int GetPacketLength()
        {
            if (ReadableBytes() < 4)
            {
                return 0;
            }
            int i = _readerIndex;
            return (_buffer[i] << 24) | (_buffer[i + 1] << 16) | (_buffer[i + 2] << 8) | _buffer[i + 3];
        }

        /// <summary>The unread bytes.</summary>
        public byte[] ToArray()
        {
            byte[] bytes = new byte[ReadableBytes()];
            Buffer.BlockCopy(_buffer, _readerIndex, bytes, 0, bytes.Length);
            return bytes;
        }

        public void Clear()
        {
            _readerIndex = 0;
            _writerIndex = 0;
            _markedReaderIndex = 0;
        }
    }
}
