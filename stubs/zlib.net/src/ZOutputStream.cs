// Stand-in for zlib.net (ComponentAce, not served): ZOutputStream built on a stream without a level
// inflates the zlib data written to it into that stream. Written bytes are gathered and inflated when
// the stream is closed (header skipped, deflate body through DeflateStream).
using System;
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream _out;
        private readonly MemoryStream _input = new MemoryStream();
        private bool _finished;

        public ZOutputStream(Stream output)
        {
            _out = output;
        }

        public override bool CanRead => false;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _input.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            _out.Flush();
        }

        public override void Close()
        {
            if (!_finished)
            {
                _finished = true;
                // A zlib stream is a 2-byte header, a raw deflate body and an Adler-32 trailer.
                var data = _input.ToArray();
                if (data.Length > 2)
                {
                    using (var body = new MemoryStream(data, 2, data.Length - 2))
                    using (var inflater = new DeflateStream(body, CompressionMode.Decompress))
                    {
                        inflater.CopyTo(_out);
                    }
                }
                _out.Flush();
                _out.Close();
            }
            base.Close();
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
