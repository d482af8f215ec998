/*
 * Checks the tag-type-value encoder and decoder of LANBENOR.Core.Protocol. Structs, packets and
 * single fields are encoded, then either compared with hand-worked bytes or decoded back. Encode
 * writes one struct into its own ProtocolEncodeStream and returns the bytes. SampleRsp supplies a
 * small response whose exact encoding is spelled out byte by byte. The packet test sends a request
 * frame through ProtocolUniPacket.Encode and reads it with ProtocolTarsUniPacket.Decode, then does
 * the same for a reply carrying values of many kinds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The tag-type-value encoding of LANBENOR.Core.Protocol and the request/response packets.</summary>
    public class ProtocolTests
    {
        private static byte[] Encode(ProtocolStruct value)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream();
            value.WriteTo(os);
            return os.ToByteArray();
        }

        /// <summary>
        /// The values are chosen so each field takes a different compact form: 300 needs a SHORT,
        /// -1 fits a BYTE, 0 becomes the bodiless ZERO form and 70000 needs an INT.
        /// </summary>
        private static GetModuleVersionRsp SampleRsp()
        {
            return new GetModuleVersionRsp
            {
                iRetCode = 300,
                sRetMsg = "ok",
                stModuleVersion = new CurrentModuleVersion
                {
                    iSeq = -1,
                    vModuleVersion = new List<ModuleVersion> { new ModuleVersion { eModuleType = 0, iVersion = 70000 } }
                }
            };
        }

        [Fact]
        public void Structs_round_trip_every_field_kind()
        {
            GetModuleVersionRsp rsp = SampleRsp();
            rsp.sRetMsg = new string('x', 300); // long string: the 4-byte length form
            // int.MinValue cannot shrink to a smaller form, so it checks the full four-byte INT
            // and its sign. The second item also checks that list length and order survive.
            rsp.stModuleVersion.vModuleVersion.Add(new ModuleVersion { eModuleType = 3, iVersion = int.MinValue });
            GetModuleVersionRsp back = new ProtocolDecodeStream(Encode(rsp)).Read<GetModuleVersionRsp>();
            Assert.Equal(300, back.iRetCode);
            Assert.Equal(rsp.sRetMsg, back.sRetMsg);
            Assert.Equal(-1, back.stModuleVersion.iSeq);
            Assert.Equal(new[] { (0, 70000), (3, int.MinValue) },
                back.stModuleVersion.vModuleVersion.ConvertAll(m => (m.eModuleType, m.iVersion)));

            // A map with string keys and struct values. One value has an empty string, which must
            // decode as empty.
            PCRealmNameRsp map = new PCRealmNameRsp
            {
                eRealNameType = 2,
                mPCRealmNameData = new Dictionary<string, PCRealmNameData>
                {
                    ["quote"] = new PCRealmNameData { sServerName = "quote", sAddrName = "127.0.0.1", sPort = "55556", sType = "1" },
                    ["base"] = new PCRealmNameData { sServerName = "base", sAddrName = "localhost", sPort = "38082", sType = "" },
                }
            };
            PCRealmNameRsp mapBack = new ProtocolDecodeStream(Encode(map)).Read<PCRealmNameRsp>();
            Assert.Equal(2, mapBack.eRealNameType);
            // Keys are compared as a SortedSet because the dictionary's enumeration order is not
            // part of the contract; only the set of keys must match.
            Assert.Equal(new[] { "base", "quote" }, new SortedSet<string>(mapBack.mPCRealmNameData.Keys));
            Assert.Equal("127.0.0.1", mapBack.mPCRealmNameData["quote"].sAddrName);
            Assert.Equal("38082", mapBack.mPCRealmNameData["base"].sPort);
            Assert.Equal("", mapBack.mPCRealmNameData["base"].sType);
        }

        [Fact]
        public void Small_struct_encodes_to_the_bytes_worked_out_by_hand()
        {
            // Each head byte carries the tag in its high four bits and the type in its low four,
            // so 0x16 is tag 1 type 6 and 0x2A is tag 2 type 10. Numbers are big-endian: 0x01 0x2C
            // = 300 and 0x00 0x01 0x11 0x70 = 70000.
            byte[] expected =
            {
                0x01, 0x01, 0x2C,             // tag 0 SHORT 300
                0x16, 0x02, 0x6F, 0x6B,       // tag 1 STRING1 "ok"
                0x2A,                         // tag 2 STRUCT_BEGIN
                0x00, 0xFF,                   //   tag 0 BYTE -1
                0x19, 0x00, 0x01,             //   tag 1 LIST, size (tag 0 BYTE) 1
                0x0A,                         //     tag 0 STRUCT_BEGIN
                0x0C,                         //       tag 0 ZERO (0)
                0x12, 0x00, 0x01, 0x11, 0x70, //       tag 1 INT 70000
                0x0B,                         //     STRUCT_END
                0x0B,                         // STRUCT_END
            };
            Assert.Equal(expected, Encode(SampleRsp()));

            // Tags of 15 and up move to a second byte; long, double and byte arrays keep their forms.
            ProtocolEncodeStream os = new ProtocolEncodeStream();
            // Tag 20 does not fit in four bits, so the head becomes 0xF0 (nibble 15 as the escape,
            // type BYTE), then 0x14 = 20, then the value 5.
            os.Write(5, 20);
            // 0x100000000 is 2^32, which no INT holds, so it takes the eight-byte LONG form under
            // head 0x13.
            os.Write(0x100000000L, 1);
            // 1.5 is written as its eight IEEE 754 bytes, 3F F8 00 00 00 00 00 00, under head 0x25
            // (tag 2, DOUBLE).
            os.Write(1.5, 2);
            // A byte array gets head 0x3D (tag 3, type 13), then an element head 0x00, then its
            // length as a tag-0 BYTE (0x00 0x02), then the raw bytes 09 08.
            os.Write(new byte[] { 9, 8 }, 3);
            Assert.Equal(new byte[]
            {
                0xF0, 0x14, 0x05,
                0x13, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x00,
                0x25, 0x3F, 0xF8, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                0x3D, 0x00, 0x00, 0x02, 0x09, 0x08,
            }, os.ToByteArray());
        }

        [Fact]
        public void Absent_optional_fields_keep_defaults_unknown_fields_are_skipped_absent_required_raises()
        {
            // Only tag 0 is present: the string keeps its default and the nested struct reads as an empty one.
            GetModuleVersionRsp partial = new ProtocolDecodeStream(new byte[] { 0x01, 0x01, 0x2C }).Read<GetModuleVersionRsp>();
            Assert.Equal(300, partial.iRetCode);
            Assert.Equal(string.Empty, partial.sRetMsg);
            // The nested struct comes back as an object with default fields rather than null, so
            // iSeq reads as 0.
            Assert.Equal(0, partial.stModuleVersion.iSeq);

            // A newer sender adds tag 7 to the first list item; it is skipped and the second item still reads.
            byte[] newer =
            {
                0x19, 0x00, 0x02,
                0x0A, 0x0C, 0x10, 0x05, 0x76, 0x03, 0x6E, 0x65, 0x77, 0x0B,
                0x0A, 0x00, 0x04, 0x10, 0x06, 0x0B,
            };
            // In the first item, 0x76 is tag 7 with STRING1 and a three-byte body. The decoder
            // must use that type and length to jump to the 0x0B ending the item, or the second
            // item would be read misaligned.
            CurrentModuleVersion current = new ProtocolDecodeStream(newer).Read<CurrentModuleVersion>();
            Assert.Equal(0, current.iSeq);
            Assert.Equal(new[] { (0, 5), (4, 6) }, current.vModuleVersion.ConvertAll(m => (m.eModuleType, m.iVersion)));

            // The stream holds only tag 1 (BYTE 3). Asking for tag 0 returns the supplied default
            // 7 when optional, and throws InvalidDataException when required.
            Assert.Equal(7, new ProtocolDecodeStream(new byte[] { 0x10, 0x03 }).Read(7, 0, false));
            Assert.Throws<InvalidDataException>(() => new ProtocolDecodeStream(new byte[] { 0x10, 0x03 }).Read(7, 0, true));
            // A field of the wrong type is an error too, not a silent default.
            Assert.Throws<InvalidDataException>(() => new ProtocolDecodeStream(new byte[] { 0x16, 0x00 }).Read(0, 1, false));
        }

        [Fact]
        public void Request_packet_is_read_back_by_the_response_side()
        {
            // 1048576 is 2^20, too large for the BYTE or SHORT form.
            ProtocolUniPacket request = new ProtocolUniPacket { RequestId = 1048576, ServantName = "LANBENORDataSvr", FuncName = "HeartBeat" };
            request.Context[PacketSystemKeyName.Token] = "token";
            request.Put(Const.REQ, new GetModuleVersionReq { iSeq = 7 });
            request.Compress = 0;
            byte[] frame = request.Encode();
            // The first four bytes are a big-endian total length that includes themselves, since
            // they equal frame.Length.
            Assert.Equal(frame.Length, (frame[0] << 24) | (frame[1] << 16) | (frame[2] << 8) | frame[3]);

            // The frame is read at an offset, as when it follows other bytes in a buffer.
            byte[] buffer = new byte[frame.Length + 3];
            Buffer.BlockCopy(frame, 0, buffer, 3, frame.Length);
            ProtocolTarsUniPacket received = new ProtocolTarsUniPacket();
            received.Decode(buffer, 3);
            Assert.Equal((1048576, "LANBENORDataSvr", "HeartBeat"), (received.RequestId, received.ServantName, received.FuncName));
            Assert.Equal("token", received.getTarsContext()[PacketSystemKeyName.Token]);
            Assert.Equal(7, received.Get(Const.REQ, new GetModuleVersionReq()).iSeq);
            // Nothing was put under the empty key, so Get returns the supplied default -1.
            Assert.Equal(-1, received.Get<int>("", -1));
            Assert.Equal((0, ""), (received.getTarsResultCode(), received.getTarsResultDesc()));

            // A reply: return value under "", body under RSP, result in the status map; values of every kind.
            ProtocolUniPacket reply = new ProtocolUniPacket { RequestId = 0, ServantName = "s", FuncName = "f" };
            // Status values are strings; the receiving side turns "-3" into the int -3.
            reply.Status[Const.STATUS_RESULT_CODE] = "-3";
            reply.Status[Const.STATUS_RESULT_DESC] = "busy";
            reply.Put(string.Empty, 5);
            reply.Put(Const.RSP, SampleRsp());
            reply.Put("long", long.MinValue);
            reply.Put("float", -2.25f);
            reply.Put("bool", true);
            reply.Put("bytes", new byte[] { 1, 2, 3 });
            reply.Put("map", new Dictionary<int, List<string>> { [1] = new List<string> { "a", "b" } });
            ProtocolTarsUniPacket push = new ProtocolTarsUniPacket();
            push.Decode(reply.Encode());
            Assert.Equal(0, push.RequestId);
            Assert.Equal((-3, "busy"), (push.getTarsResultCode(), push.getTarsResultDesc()));
            Assert.Equal(5, push.Get(string.Empty, 0));
            Assert.Equal(70000, push.Get(Const.RSP, new GetModuleVersionRsp()).stModuleVersion.vModuleVersion[0].iVersion);
            Assert.Equal(long.MinValue, push.Get("long", 0L));
            Assert.Equal(-2.25f, push.Get("float", 0f));
            Assert.True(push.Get("bool", false));
            Assert.Equal(new byte[] { 1, 2, 3 }, push.Get<byte[]>("bytes", null));
            Assert.Equal(new[] { "a", "b" }, push.Get("map", new Dictionary<int, List<string>>())[1]);
        }
    }
}
