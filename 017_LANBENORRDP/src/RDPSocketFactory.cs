/*
 * Keeps the one socket connection used for RDP quest messages and the heartbeat that runs over it.
 * The single instance is built by the static constructor, which also picks LocalIP from the
 * machine's network adapters. QuestInit must run before any RDPQuestRequest is created: it builds
 * the socket, waits briefly for the first connection attempt, creates the quest service and, only
 * if connected, starts a TimerThread with period argument 30 * 1000 that calls Heartbeat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Net;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Utility;

namespace LANBENOR.RDP
{
    public class RDPSocketFactory
    {
        #region c#静态构造函数防止多线程单例失败问题
        public static IPAddress LocalIP;
        //指向自己实例的私有静态引用
        private static RDPSocketFactory _rdpSocketFactory;
        //静态构造函数
        static RDPSocketFactory()
        {
            // The runtime runs a static constructor once, on first use of the type, with
            // thread-safe initialization, so Instance is the same object on every thread.
            _rdpSocketFactory = new RDPSocketFactory();
        }
        private RDPSocketFactory()
        {
            // GetLocalIps returns an empty list on failure or when no adapter qualifies, so
            // CoreConfig.SocketAddress is used then; IPAddress.Parse throws if the chosen text
            // does not parse.
            LocalIP = IPAddress.Parse(GetLocalIps()?.FirstOrDefault() ?? CoreConfig.SocketAddress);
        }

        //以自己实例为返回值的静态公有方法
        public static RDPSocketFactory Instance
        {
            get
            {
                return _rdpSocketFactory;
            }
        }
        #endregion
        private Guid _requstToken = Guid.NewGuid();

        public Guid RDPRequstToken
        {
            get => _requstToken;
            set => _requstToken = value;
        }


        private Guid _transferToken = Guid.NewGuid();


        private TimerThread _heartBeatTimerThread;
        /// <summary>
        /// RDP上报socket
        /// </summary>
        private ISocketClient _rdpQuestSocket;
        private RDPQuestService _rdpQuestService;

        public ISocketClient RDPQuestSocket => _rdpQuestSocket;
        #region Private方法
        private void SetRDPQuestSocket(ISocketClient client)
        {
            _rdpQuestSocket = client;
        }
        #endregion

        public bool QuestInit()
        {
            SetRDPQuestSocket(BuildSocketClient(SocketSettings.RDP_QUEST_SOCKET_IPADRESS,
                    SocketSettings.RDP_QUEST_SOCKET_PORT, "QuestWcfService",
                    ServerConfigHandler.Instance.ServerConfigInfoDic?["QuestWcfService"]?.SubServers));

            _rdpQuestService = new RDPQuestService();
            if (RDPQuestSocket.ConnectStatus == ConnectStatus.Connected || RDPQuestSocket.ConnectStatus == ConnectStatus.TryConnectCompleted)
            {
                _heartBeatTimerThread = new TimerThread(30 * 1000, Heartbeat);
                _heartBeatTimerThread.Start();
            }
            else
            {
                LoggerHelper.Logger.Info($"QuestInit,本地RDPQuestSocket服务ConnectStatus:{RDPQuestSocket.ConnectStatus}");
            }
            // True means the socket is connected or its connect attempt completed; in any other
            // state no heartbeat timer was started.
            return RDPQuestSocket.ConnectStatus == ConnectStatus.Connected || RDPQuestSocket.ConnectStatus == ConnectStatus.TryConnectCompleted;
            
        }
        #region Private方法

        private ISocketClient BuildSocketClient(string ipAddress, int port, string serviceName, List<ServerInfo> subServers)
        {
            ISocketClient socketClient = new BaseSocketClient(ipAddress, port, serviceName, subServers);
            ((BaseSocketClient)socketClient).ReconnectTime = 1000;
            socketClient.ConnectAsync();
            // Polls while the status is still None, at most 51 times with 20 ms sleeps, about one
            // second; the client is returned whatever its status is then.
            for (int nWaitCount = 0; nWaitCount <= 50 && socketClient.ConnectStatus == ConnectStatus.None; nWaitCount++)
            {
                System.Threading.Thread.Sleep(20);
            }
            return socketClient;
        }

        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <returns></returns>
        private List<string> GetLocalIps()
        {
            var list = new List<string>();
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    string description = mo.GetPropertyValue("Description") as string;
                    object tr = mo.GetPropertyValue("IPEnabled");
                    // Adapters whose IPEnabled is missing, not a bool, or false are skipped.
                    if (!(tr is bool) || !(bool)tr)
                    {
                        continue;
                    }
                    // Descriptions are matched case-insensitively by lowercasing; an adapter whose
                    // description contains any of these substrings cannot supply LocalIP.
                    if (!string.IsNullOrEmpty(description) && (description.ToLower().Contains("wireless") || description.ToLower().Contains("wifi") || description.ToLower().Contains("wlan") || description.ToLower().Contains("wi-fi") || description.ToLower().Contains("instanti") || description.ToLower().Contains("loopback") || description.ToLower().Contains("tap")))
                    {
                        continue;
                    }
                    object tr1 = mo.GetPropertyValue("IPAddress");
                    if (tr1 != null)
                    {
                        if (tr1 is string[])
                        {
                            string[] addresses = tr1 as string[];

                            foreach (string add in addresses)
                            {
                                if (add != "0.0.0.0")
                                {
                                    // Keeps addresses whose first dot-separated part is an
                                    // integer, so IPv4 addresses pass while an IPv6 address such
                                    // as "fe80::1" has no dot, stays one part that fails
                                    // int.TryParse, and is dropped.
                                    string[] items = add.Split(new char[] { '.' });
                                    if (int.TryParse(items?.FirstOrDefault(), out _))
                                    {
                                        list.Add(add);
                                    }
                                }
                            }
                        }
                    }
                    mo.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any WMI error is logged and the addresses collected before it are still
                // returned.
                LoggerHelper.Logger.Error($"获取本地IP异常:{ex.Message}\n调用堆栈：{ex.StackTrace}");
            }
            return list;
        }
        #endregion
        private void Heartbeat()
        {
            // The casts rely on the socket being the BaseSocketClient that BuildSocketClient
            // creates.
            Console.WriteLine($"{((BaseSocketClient)RDPQuestSocket).InternalSocket.LocalEndPoint.ToString()}->" +
                $"{((BaseSocketClient)RDPQuestSocket).InternalSocket.RemoteEndPoint.ToString()}" +
                $"isconncted:{((BaseSocketClient)RDPQuestSocket).InternalSocket.Connected}");
            // DoQuest runs the heartbeat on a pool task, so the timer callback returns without
            // waiting for the reply.
            _rdpQuestService.DoQuest(RDPQuestFuncNameEnum.heartbeat, 5000, requestid: 0);
        }
    }
}
