// Stand-in for the quant server (not the real service): a nanomsg reply socket on the address the
// client queries (ipc:///yy/quant.ipc) that keeps back-test results per user and strategy, newest
// first. Insertback stores the results it is given, qryback lists them (lTime 0: all, else the one
// finished at lTime), delback removes the one finished at lTime. Any other function is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using NNanomsg.Protocols;

namespace QuantServer
{
    public sealed class QuantResultServer : IDisposable
    {
        /// <summary>The return code of a refused request.</summary>
        public const int RefusedCode = -1;

        private readonly Dictionary<string, List<BackResult>> _results = new Dictionary<string, List<BackResult>>();
        private readonly ReplySocket _socket = new ReplySocket();
        private volatile bool _stopped;

        /// <summary>Binds the address (the client's CommunicationContext.QUERY_SERVER_NAME) and serves until disposed.</summary>
        public void Start(string address = CommunicationContext.QUERY_SERVER_NAME)
        {
            _socket.Bind(address);
            new Thread(Serve) { IsBackground = true, Name = "quant server stand-in" }.Start();
        }

        public void Dispose()
        {
            _stopped = true;
            _socket.Dispose();
        }

        private void Serve()
        {
            while (!_stopped)
            {
                byte[] request;
                try
                {
                    request = _socket.Receive();
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                if (request != null)
                {
                    _socket.Send(Answer(request));
                }
            }
        }

        private byte[] Answer(byte[] buffer)
        {
            var request = new ProtocolUniPacket();
            request.Decode(buffer);
            var req = request.Get(Const.REQ, new QueryReqBackResult());
            var rsp = new QueryRspBackResult { iReqID = req.iReqID, sUser = req.sUser, sStrategyId = req.sStrategyId };
            int code = 0;
            string key = req.sUser + "/" + req.sStrategyId;
            lock (_results)
            {
                if (!_results.TryGetValue(key, out List<BackResult> kept))
                {
                    kept = new List<BackResult>();
                }
                if (request.FuncName == E_QUANT_FUNCNAME.Insertback.ToString())
                {
                    kept.InsertRange(0, (req.vcBackresult ?? new List<BackResult>()).OrderByDescending(r => r.lResultTime));
                    _results[key] = kept;
                    rsp.vcBackresult = kept.ToList();
                }
                else if (request.FuncName == E_QUANT_FUNCNAME.qryback.ToString())
                {
                    rsp.vcBackresult = kept.Where(r => req.lTime == 0 || r.lResultTime == req.lTime).ToList();
                }
                else if (request.FuncName == E_QUANT_FUNCNAME.delback.ToString())
                {
                    int removed = kept.RemoveAll(r => r.lResultTime == req.lTime);
                    code = removed > 0 ? 0 : RefusedCode;
                    rsp.sMsg = removed > 0 ? "deleted" : "no result at " + req.lTime;
                    rsp.vcBackresult = kept.ToList();
                }
                else
                {
                    code = RefusedCode;
                    rsp.sMsg = "unknown function " + request.FuncName;
                }
            }
            rsp.iStatus = code;
            var reply = new ProtocolUniPacket { RequestId = request.RequestId, ServantName = request.ServantName, FuncName = request.FuncName };
            reply.Put(string.Empty, code);
            reply.Put(Const.RSP, rsp);
            return reply.Encode();
        }
    }
}
