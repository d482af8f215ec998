using System;
using System.Collections.Generic;
using System.IO;

namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// A request packet: servant, function, request id, context and status maps, and a body of
    /// named values (each encoded at tag 0). Encode gives the whole frame: a 4-byte big-endian
    /// length that counts itself, then the packet fields
    /// (1 version, 2 packet type, 3 message type, 4 request id, 5 servant, 6 function,
    /// 7 body, 8 timeout, 9 context, 10 status). The body is a map of name to bytes (version 3).
    /// </summary>
    public class ProtocolUniPacket
    {
        protected const short VERSION = 3;

        /// <summary>Named values of the body, each the encoding of one value at tag 0.</summary>
        protected Dictionary<string, byte[]> _data = new Dictionary<string, byte[]>();

        private short _version = VERSION;

        public int RequestId { get; set; }

        public string ServantName { get; set; } = string.Empty;

        public string FuncName { get; set; } = string.Empty;

        public Dictionary<string, string> Context { get; set; } = new Dictionary<string, string>();

        /// <summary>Result code and description (<see cref="Const.STATUS_RESULT_CODE"/>, <see cref="Const.STATUS_RESULT_DESC"/>).</summary>
        public Dictionary<string, string> Status { get; set; } = new Dictionary<string, string>();

        /// <summary>Callers always set 0; the body is sent uncompressed.</summary>
        public int Compress { get; set; }

        public void Put<T>(string name, T value)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }
            ProtocolEncodeStream os = new ProtocolEncodeStream();
            os.Write(value, 0);
            _data[name] = os.ToByteArray();
        }

        /// <summary>The value put under name, read with defaultValue's type; defaultValue when absent.</summary>
        public T Get<T>(string name, T defaultValue)
        {
            if (name == null || !_data.TryGetValue(name, out byte[] bytes))
            {
                return defaultValue;
            }
            return new ProtocolDecodeStream(bytes).Read(defaultValue, 0, true);
        }

        public byte[] Encode()
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream();
            os.Write(_version, 1);
            os.Write((byte)0, 2);
            os.Write(0, 3);
            os.Write(RequestId, 4);
            os.Write(ServantName ?? string.Empty, 5);
            os.Write(FuncName ?? string.Empty, 6);
            ProtocolEncodeStream body = new ProtocolEncodeStream();
            body.Write(_data, 0);
            os.Write(body.ToByteArray(), 7);
            os.Write(0, 8);
            os.Write(Context ?? new Dictionary<string, string>(), 9);
            os.Write(Status ?? new Dictionary<string, string>(), 10);
            byte[] fields = os.ToByteArray();

            byte[] frame = new byte[fields.Length + 4];
            int length = frame.Length;
            frame[0] = (byte)(length >> 24);
            frame[1] = (byte)(length >> 16);
            frame[2] = (byte)(length >> 8);
            frame[3] = (byte)length;
            Buffer.BlockCopy(fields, 0, frame, 4, fields.Length);
            return frame;
        }

        public void Decode(byte[] buffer)
        {
            Decode(buffer, 0);
        }

        /// <summary>Reads one frame starting at offset (its length prefix first).</summary>
        public void Decode(byte[] buffer, int offset)
        {
            if (buffer == null || buffer.Length - offset < 4)
            {
                throw new InvalidDataException("packet shorter than its length prefix");
            }
            int length = (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
            if (length < 4 || length > buffer.Length - offset)
            {
                throw new InvalidDataException("packet length " + length + " does not fit the " + (buffer.Length - offset) + " bytes received");
            }
            byte[] fields = new byte[length - 4];
            Buffer.BlockCopy(buffer, offset + 4, fields, 0, fields.Length);

            ProtocolDecodeStream stream = new ProtocolDecodeStream(fields);
            _version = stream.Read((short)0, 1, true);
            stream.Read((byte)0, 2, true);
            stream.Read(0, 3, true);
            RequestId = stream.Read(0, 4, true);
            ServantName = stream.Read(string.Empty, 5, true);
            FuncName = stream.Read(string.Empty, 6, true);
            byte[] body = stream.Read(new byte[0], 7, true);
            stream.Read(0, 8, true);
            Context = stream.Read(new Dictionary<string, string>(), 9, false);
            Status = stream.Read(new Dictionary<string, string>(), 10, false);

            ProtocolDecodeStream bodyStream = new ProtocolDecodeStream(body);
            if (_version == 2)
            {
                // Version 2 keeps each value under its type name as well: name -> (type -> bytes).
                _data = new Dictionary<string, byte[]>();
                foreach (KeyValuePair<string, Dictionary<string, byte[]>> entry in bodyStream.Read(new Dictionary<string, Dictionary<string, byte[]>>(), 0, false))
                {
                    foreach (byte[] value in entry.Value.Values)
                    {
                        _data[entry.Key] = value;
                    }
                }
            }
            else
            {
                _data = bodyStream.Read(new Dictionary<string, byte[]>(), 0, false);
            }
        }
    }
}
