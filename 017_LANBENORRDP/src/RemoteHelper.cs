/*
 * Relays TCP traffic between local connections and a relay server at sip:sport. Listen accepts one
 * local client and opens a relay connection for it. ListenShare accepts clients one after another,
 * and they all share a single relay connection, rdoptclient, which HeartBeatStart opens and then
 * keeps alive with timed heartbeats. For each pair, two SelectTCPClient pumps run: the
 * local-to-relay pump wraps bytes in packets with upk, and the relay-to-local pump decodes packets
 * and forwards their payloads. upk, rdoptclient and lockObj are shared by every pump and by the
 * heartbeat, and CloseTool tears all of them down.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.RDP;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.RDP
{
    public partial class RemoteHelper
    {
        /// <summary>
        /// Used only by Listen; CloseTool stops it.
        /// </summary>
        private TcpListener listener;
        /// <summary>
        /// Listen's connection to the relay and ListenShare's listening socket, kept so CloseTool closes them.
        /// </summary>
        private TcpClient listenRelayClient;
        private Socket shareListener;
        /// <summary>
        /// The relay connection shared by every ListenShare client while it stays connected; it is
        /// created under lockObj in HeartBeatStart.
        /// </summary>
        private TcpClient rdoptclient;

        /// <summary>
        /// When false, both pumps copy bytes through unchanged and upk is not used.
        /// </summary>
        private bool isNeedPackgeData = true;
        public bool IsNeedPackgeData { get { return isNeedPackgeData; } set { isNeedPackgeData = value; } }

        /// <summary>
        /// Size in bytes of the read buffer; each SelectTCPClient call reads it once, so a change
        /// only affects pumps started afterwards.
        /// </summary>
        private int packge_size = 65536;
        public int PACKAGE_SIZE { get { return packge_size; } set { packge_size = value; } }

        private int netLostCout;
        private object lockObj = new object();
        /// <summary>
        /// The interval handed to TimerThread in HeartBeatStart; it is read when a heartbeat
        /// starts.
        /// </summary>
        public int HEART_BEAT_TIME = 30 * 1000;
        private TimerThread thread;
        public int LostNetTime { get; set; } = 32;
        /// <summary>
        /// The first forwarded data packet sets this to false and starts CheckNetWork, so it starts
        /// at most once per instance; CloseTool does not set it back.
        /// </summary>
        private bool needCheckNetWork = true;
        /// <summary>
        /// One packer is shared by all pumps and by the heartbeat; CloseTool disposes it and sets
        /// it to null.
        /// </summary>
        private UnpackingTool upk = new UnpackingTool();
        /// <summary>
        /// Its token is given to the CheckNetWork task; CloseTool cancels the token and then
        /// disposes the source.
        /// </summary>
        private CancellationTokenSource checkNetCancel = new CancellationTokenSource();

        /// <summary>
        /// 监听启动接收
        /// </summary>
        public void Listen(string sip, int sport, string lip, int lport)
        {
            // IPAddress.Parse and Start run on the caller's thread, so a bad address or a port
            // already in use throws to the caller before any task starts.
            listener = new TcpListener(new IPEndPoint(IPAddress.Parse(lip), lport));
            listener.Start();//在指定地址和端口进行监听
            // Only one client is accepted; AcceptTcpClient blocks until a client connects, and
            // Stop in CloseTool makes it throw inside this task.
            Task.Factory.StartNew(() =>
            {
                TcpClient tcpclient = null;
                tcpclient = listener.AcceptTcpClient();//是否收到请求
                TcpClient sendclient;
                try
                {
                    // The relay connection is opened only after a local client has arrived, and it
                    // is stored so CloseTool can close it.
                    sendclient = listenRelayClient = new TcpClient(sip, sport);
                }
                catch (Exception ex)
                {
                    // An unreachable relay ends this session: the accepted local client is closed.
                    LoggerHelper.DefaultLogger.Error("Listen Connect Exception:" + ex.Message);
                    tcpclient.Close();
                    return;
                }
                if (tcpclient != null)
                {
                    LoggerHelper.DefaultLogger.Info("Connect_UseOld is Connected SUCCESS");
                    if (sendclient.Connected)
                    {
                        // The relay's packets are unpacked back to the local client on a task of
                        // their own.
                        Task.Factory.StartNew(() => SelectTCPClient(sendclient, tcpclient, true));
                        // Runs on this task with isOnLine false: bytes read from the local client
                        // are encoded and sent to the relay.
                        SelectTCPClient(tcpclient, sendclient, false);
                    }
                    else
                    {
                        LoggerHelper.Logger.Error("Listen NOT Connect Fail");
                    }
                }
            });
        }

        /// <summary>
        /// 启动连接监听socket
        /// </summary>
        public void ListenShare(string sip, int sport, string lip, int lport)
        {
            Task.Factory.StartNew(() =>
            {
                // Stored in shareListener so CloseTool can close it; closing it makes Accept
                // throw, which ends the loop and the task.
                Socket server = shareListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                server.Bind(new IPEndPoint(IPAddress.Parse(lip), lport));
                server.Listen(5);
                LoggerHelper.DefaultLogger.Info("Listen Start");
                // Poll takes microseconds; -1 waits until a connection is pending.
                if (server.Poll(-1, SelectMode.SelectRead))
                {
                    // SelectTCPClient at the end of the loop runs synchronously, so the next
                    // Accept only happens after the current client's local-to-relay pump ends.
                    while (true)
                    {
                        Socket cli = server.Accept();
                        LoggerHelper.DefaultLogger.Info("Client Connect ...");
                        // Checked again inside lockObj so that only one relay connection is
                        // created even if two threads get here together.
                        if (rdoptclient == null || !rdoptclient.Connected)
                        {
                            lock (lockObj)
                            {
                                if (rdoptclient == null || !rdoptclient.Connected)
                                {
                                    // An unreachable relay leaves rdoptclient unconnected: this client is closed
                                    // below and the loop goes on accepting.
                                    try
                                    {
                                        HeartBeatStart(sip, sport);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerHelper.DefaultLogger.Error("ListenShare Connect Exception:" + ex.Message);
                                    }
                                }
                            }
                        }
                        if (rdoptclient != null && rdoptclient.Connected)
                        {
                            // Wraps the accepted socket so it can be passed to SelectTCPClient
                            // like any TcpClient.
                            var shareclient = new TcpClient() { Client = cli };
                            // Taken as a local copy so both pumps keep this connection even if the
                            // field is later replaced or set to null.
                            var relayclient = rdoptclient;
                            // The relay's packets are unpacked back to this client on a task of
                            // their own.
                            Task.Factory.StartNew(() => SelectTCPClient(relayclient, shareclient, true));
                            SelectTCPClient(shareclient, relayclient, false);
                        }
                        else
                        {
                            cli.Close();
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 选择发送
        /// </summary>
        /// <param name="rdpclient">读取数据的连接</param>
        /// <param name="sendclient">写入数据的连接</param>
        /// <param name="isOnLine">是否解包接收到的数据</param>
        private void SelectTCPClient(TcpClient rdpclient, TcpClient sendclient, bool isOnLine)
        {
            // If either end is missing or disconnected, both ends are closed and no pump runs.
            if (rdpclient == null || !rdpclient.Connected)
            {
                LoggerHelper.DefaultLogger.Error("testRecvAndSend rdpclient NOT Connected");
                rdpclient?.Close();
                sendclient?.Close();
                return;
            }
            if (sendclient == null || !sendclient.Connected)
            {
                LoggerHelper.DefaultLogger.Error("testRecvAndSend sendclient NOT Connected");
                sendclient?.Close();
                rdpclient?.Close();
                return;
            }
            int length;
            byte[] data;
            byte[] newdata = new byte[PACKAGE_SIZE];
            try
            {
                NetworkStream rdpns = rdpclient.GetStream();//返回用于发送此请求的Stream
                NetworkStream sender = sendclient.GetStream();

                while (rdpclient.Connected)
                {
                    // Read blocks until data arrives and returns 0 when the peer closes, which
                    // leads to the else branch below.
                    length = rdpns.Read(newdata, 0, newdata.Length);
                    // Copied to the exact length read; for example, 1200 bytes in the 65536-byte
                    // buffer become a 1200-byte array.
                    data = new byte[length];
                    Buffer.BlockCopy(newdata, 0, data, 0, length);
                    if (length > 0)
                    {
                        if (IsNeedPackgeData)
                        {
                            if (!isOnLine)
                            {
                                // Each read chunk is sent as one DataRequest packet, whatever its
                                // size.
                                var newdatas = upk.Encode(data, E_DATA_PIPE_FUNC_TYPE.DataRequest);
                                sender.Write(newdatas, 0, newdatas.Length);
                            }
                            else
                            {
                                // The chunk and its length go to Decode, and each packet it
                                // returns is handled in order.
                                var dest = upk.Decode(data, length);
                                foreach (ProtocolTarsUniPacket pkg in dest)
                                {
                                    if (pkg.FuncName == RDPFuncNameEnum.SinglePkgRequest.ToString())
                                    {
                                        var pipeResquest = pkg.Get<PipeData>(Const.REQ, new PipeData());
                                        // Only packets with a non-null vtData and a blank sBuffer
                                        // are written to the local end; packets with text in
                                        // sBuffer are dropped, but they still reset netLostCout.
                                        if (pipeResquest.vtData != null && string.IsNullOrWhiteSpace(pipeResquest.sBuffer))
                                        {
                                            if (needCheckNetWork)
                                            {
                                                needCheckNetWork = false;
                                                Task.Factory.StartNew(CheckNetWork, checkNetCancel.Token);
                                            }
                                            sender.Write(pipeResquest.vtData, 0, pipeResquest.vtData.Length);
                                        }
                                        lock (lockObj)
                                        {
                                            netLostCout = 0;
                                        }
                                    }
                                    else if (pkg.FuncName == RDPFuncNameEnum.HeartBeatRequest.ToString())
                                    {
                                        // Throwing ends this pump through the catch below, which
                                        // closes the reading end.
                                        throw new Exception("RDP TCP心跳超时");
                                    }
                                }
                            }
                        }
                        else
                        {
                            sender.Write(data, 0, data.Length);
                        }
                    }
                    else
                    {
                        LoggerHelper.DefaultLogger.Error("testRecvAndSend read CLOSE Client");
                        rdpclient?.Close();
                        break;
                    }
                    // A 10 ms pause between reads.
                    Thread.Sleep(10);
                }
            }
            catch (Exception ex)
            {
                // Any error closes only the reading end; the finally block also closes the writing
                // end when isOnLine is true.
                LoggerHelper.DefaultLogger.Error("testRecvAndSend Process Exception:" + ex.Message);
                rdpclient?.Close();
            }
            finally
            {
                // When the relay's end closes, the local end is closed too, so the session ends on this side.
                if (isOnLine)
                    sendclient?.Close();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void CloseTool()
        {
            try
            {
                LANBENOR.Utility.LoggerHelper.DefaultLogger.Info("RemoteHelper Close");
                // HeartBeatStop runs on its own task and is only waited for at the end, after the
                // sockets are closed.
                var _heartBeat = Task.Factory.StartNew(HeartBeatStop);
                checkNetCancel?.Cancel();
                // Closing the listeners and relay sockets makes blocked Accept and Read calls
                // throw, so their tasks and pumps end.
                listener?.Stop(); listener = null;
                listenRelayClient?.Close(); listenRelayClient = null;
                shareListener?.Close(); shareListener = null;
                rdoptclient?.Close(); rdoptclient = null;
                upk?.Dispose(); upk = null;
                // thread is cleared only after the stop task finishes.
                _heartBeat.Wait(); thread = null;
                checkNetCancel?.Dispose(); checkNetCancel = null;
            }
            catch (Exception ex)
            {
                // An exception skips the remaining steps, but the final log line below still runs.
                LoggerHelper.Logger.Warn("RemoteTool CloseTool Exception:" + ex.Message);
            }
            LoggerHelper.DefaultLogger.Info("RemoteHelper TOTAL Close");
        }

        private void HeartBeatStart(string sip, int sport)
        {
            // Connects synchronously and throws if the relay cannot be reached; ListenShare
            // catches this and leaves rdoptclient unconnected.
            rdoptclient = new TcpClient(sip, sport);
            // Disables Nagle's algorithm so small packets such as heartbeats are sent at once.
            rdoptclient.NoDelay = true;
            // One HeartBeatRequest with no payload is sent when the connection opens; after that,
            // the timer sends HeartBeatResponse.
            var byts = upk.Encode(null, E_DATA_PIPE_FUNC_TYPE.HeartBeatRequest);
            rdoptclient.GetStream().Write(byts, 0, byts.Length);
            thread = new TimerThread(HEART_BEAT_TIME, HeartBeatSend);
            thread.Start();
        }

        private void HeartBeatSend()
        {
            // Called by TimerThread at each interval, and it writes on the shared relay stream.
            var byts = upk.Encode(null, E_DATA_PIPE_FUNC_TYPE.HeartBeatResponse);
            rdoptclient.GetStream().Write(byts, 0, byts.Length);
        }

        private void HeartBeatStop()
        {
            // Does nothing if no heartbeat was ever started.
            thread?.Abort();
        }
    }
}
