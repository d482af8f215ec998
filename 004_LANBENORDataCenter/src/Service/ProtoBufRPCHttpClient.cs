/*
 * PostReq encodes a request struct, posts it to OpenAPIUrl, or to the default address when that
 * setting is blank, and decodes the reply. Every failure becomes a Response with code -1.
 * PostCallbackReq runs PostReq on a thread-pool task and passes its result to the callback.
 * TimeoutWebClient carries the per-call timeout into each WebRequest.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;
using System;
using System.Net;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Remote calls over HTTP: the request struct is encoded and posted to
    /// {OpenAPIUrl}/{servant}/{function}; the answer body is decoded into the response struct.
    /// </summary>
    internal abstract class ProtoBufRPCHttpClient
    {
        protected Response<TRsp> PostReq<TReq, TRsp>(TReq req, string servant, string function, int timeout)
            where TReq : ProtocolStruct
            where TRsp : ProtocolStruct, new()
        {
            var baseUrl = ServerConfigHandler.Instance.OpenAPIUrl;
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // TrimEnd strips trailing slashes so none is doubled; base B/ with servant S and
            // function F gives B/S/F.
            var url = baseUrl.TrimEnd('/') + "/" + servant + "/" + function;
            try
            {
                var os = new ProtocolEncodeStream();
                req.WriteTo(os);
                using (var client = new TimeoutWebClient(timeout))
                {
                    // UploadData sends the encoded bytes as a POST and returns the raw response
                    // body.
                    var body = client.UploadData(url, os.ToByteArray());
                    var rsp = new TRsp();
                    rsp.ReadFrom(new ProtocolDecodeStream(body));
                    return new Response<TRsp>(rsp);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error(url, ex);
                // Any exception, whether from the network, a timeout or decoding, is logged with
                // the URL and returned with code -1 and its message, so no exception reaches the
                // caller.
                return new Response<TRsp>(default(TRsp), -1, ex.Message);
            }
        }

        protected void PostCallbackReq<TReq, TRsp>(TReq req, string servant, string function, Action<Response<TRsp>> callback, int timeout = 5000)
            where TReq : ProtocolStruct
            where TRsp : ProtocolStruct, new()
        {
            // With a null callback, ?. skips the argument, so PostReq never runs and nothing is
            // posted.
            Task.Run(() => callback?.Invoke(PostReq<TReq, TRsp>(req, servant, function, timeout)));
        }

        private sealed class TimeoutWebClient : WebClient
        {
            private readonly int _timeout;

            public TimeoutWebClient(int timeout)
            {
                _timeout = timeout;
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                var request = base.GetWebRequest(address);
                // The timeout is in milliseconds, so the default of 5000 in PostCallbackReq means
                // five seconds.
                request.Timeout = _timeout;
                return request;
            }
        }
    }
}
