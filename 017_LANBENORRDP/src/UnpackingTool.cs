/*
 * Frames remote-assistance relay traffic. Encode wraps bytes in a PipeData request packet. Decode
 * appends incoming bytes to a carry-over buffer and cuts complete packets off its front using each
 * packet's 4-byte big-endian length, which counts the header itself. Whatever is left is kept in
 * _buffer for the next call, so one instance serves one stream.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.RDP
{
    /// <summary>
    /// 远程协助中转的封包/拆包：发出的数据装进 PipeData 包（4 字节大端总长度 + 包体），
    /// 收到的字节流按长度切成完整的包，不完整的部分留到下次。
    /// </summary>
    public class UnpackingTool : IDisposable
    {
        private byte[] _buffer = new byte[0];

        /// <summary>
        /// 把一段数据封成一个包，方法名为包类型的名称
        /// </summary>
        public byte[] Encode(byte[] data, E_DATA_PIPE_FUNC_TYPE type)
        {
            var packet = new ProtocolTarsUniPacket { FuncName = type.ToString() };
            // null data is sent as an empty array.
            packet.Put(Const.REQ, new PipeData { iDataType = (int)type, vtData = data ?? new byte[0] });
            return packet.Encode();
        }

        /// <summary>
        /// 接上前次剩下的字节，取出其中所有完整的包
        /// </summary>
        public List<ProtocolTarsUniPacket> Decode(byte[] data, int length)
        {
            var packets = new List<ProtocolTarsUniPacket>();
            // Only the first length bytes of data are used, appended after the bytes left over
            // from the previous call.
            var buffer = new byte[_buffer.Length + length];
            Buffer.BlockCopy(_buffer, 0, buffer, 0, _buffer.Length);
            Buffer.BlockCopy(data, 0, buffer, _buffer.Length, length);
            int offset = 0;
            while (buffer.Length - offset >= 4)
            {
                // Big-endian read. A first byte of 0x80 or above makes the value negative, which
                // the next check treats as invalid.
                int packetLength = (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
                // Example: with a header value of 8 and 12 bytes available, one packet is taken.
                // The remaining 4 bytes are kept if their header asks for more than 4.
                if (packetLength < 4)
                {
                    // 长度不可能小于包头：数据已乱，丢弃缓存
                    offset = buffer.Length;
                    break;
                }
                // An incomplete packet stays in the buffer, header included, until more bytes
                // arrive.
                if (packetLength > buffer.Length - offset)
                    break;
                var packet = new ProtocolTarsUniPacket();
                packet.Decode(buffer, offset);
                packets.Add(packet);
                offset += packetLength;
            }
            // Bytes from offset onward become the new carry-over; after a bad length this is
            // empty.
            _buffer = new byte[buffer.Length - offset];
            Buffer.BlockCopy(buffer, offset, _buffer, 0, _buffer.Length);
            return packets;
        }

        public void Dispose()
        {
            _buffer = new byte[0];
        }
    }
}
