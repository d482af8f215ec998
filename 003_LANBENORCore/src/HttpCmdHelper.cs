/*
 * Sends one request struct over HTTP POST and decodes the reply. The request is wrapped in a
 * packet with the terminal number in its context and encoded to bytes. The body is posted as
 * octet-stream, and the whole reply is buffered and decoded as a result packet. A nonzero result
 * code or any exception becomes a Response without data instead of a thrown error.
 */
using System;
using System.IO;
using System.Net;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

namespace LANBENOR.Core
{
    /// <summary>
    /// 经 Http POST 发送协议包：请求体放在 Const.REQ 下，回包的 Const.RSP 为结果
    /// </summary>
    public static class HttpCmdHelper
    {
        /// <summary>
        /// 上下文中终端号的键
        /// </summary>
        public const string TerminalNoKey = "TerminalNo";

        /// <summary>
        /// 发送 req 并读回 TRsp；失败时 Data 为 null，ErrorCode 非 0
        /// </summary>
        public static Response<TRsp> Post<TReq, TRsp>(TReq req, string url, string terminalNo, int timeout)
            where TReq : Protocol.ProtocolStruct
            where TRsp : Protocol.ProtocolStruct, new()
        {
            try
            {
                // The request id comes from SocketSettings; the servant and function names are
                // left empty, and compression is off.
                var packet = new ProtocolUniPacket { RequestId = SocketSettings.RequestId, ServantName = string.Empty, FuncName = string.Empty, Compress = 0 };
                // A null terminal number is stored as an empty string, so the context entry is
                // always present.
                packet.Context[TerminalNoKey] = terminalNo ?? string.Empty;
                packet.Put(Const.REQ, req);
                byte[] body = packet.Encode();

                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Timeout limits waiting for the response and ReadWriteTimeout limits each stream
                // read or write, both in milliseconds.
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                request.ContentType = "application/octet-stream";
                // ContentLength is set before the request stream is opened, so exactly body.Length
                // bytes must be written.
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }

                byte[] bytes;
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var memory = new MemoryStream())
                {
                    // The whole reply is buffered first because Decode takes a complete byte
                    // array.
                    stream.CopyTo(memory);
                    bytes = memory.ToArray();
                }

                var rsp = new ProtocolTarsUniPacket();
                rsp.Decode(bytes, 0);
                int code = rsp.getTarsResultCode();
                if (code != 0)
                {
                    // A nonzero server code returns no data, together with the server's
                    // description and the request id.
                    return new Response<TRsp>(null, code, rsp.getTarsResultDesc(), null, rsp.RequestId);
                }
                // A new TRsp is passed as the value to fall back on when Const.RSP is read.
                return new Response<TRsp>(rsp.Get<TRsp>(Const.RSP, new TRsp()), 0, rsp.RequestId);
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error("HttpCmdHelper.Post " + url, ex);
                // Any failure, whether network, timeout or decoding, is logged and returned as
                // code -1 with the exception message, so Post returns instead of throwing.
                return new Response<TRsp>(null, -1, ex.Message);
            }
        }
    }
}
