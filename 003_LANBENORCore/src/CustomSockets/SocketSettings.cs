/*
 * Resolves the address and port for each socket role and hands out request ids. Most getters look
 * up their role's entry in the server config list by name on first read and cache what they find,
 * while a missing entry returns the fallback without caching, so the lookup repeats on every read
 * until an entry appears. The L2 pair is picked at random among the entry and its sub servers and
 * set together. ChangeServerConfig empties the caches so later reads look up afresh, and request
 * ids come from a queue refilled 1000 at a time from a counter that wraps after 1048576.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Linq;
using LANBENOR.Utility;

namespace LANBENOR.Core.CustomSockets
{
    /// <summary>
    /// Endpoint configuration for each socket role. Each value comes from the "Servers" entry of
    /// the server config; when that entry is missing, the address comes from the SocketAddress
    /// setting (CoreConfig) and the port from the SocketPort setting, else a built-in fallback.
    /// </summary>
    public static class SocketSettings
    {
        #region Constants
        /// <summary>
        /// The receive buffer max size
        /// </summary>
        public const int RECEIVE_BUFFER_MAX = 10485760;
        /// <summary>
        /// The socket heart packet interval in ms
        /// </summary>
        public const int SOCKET_HEART_INTERVAL = 30000;

        /// <summary>
        /// The socket package head size
        /// </summary>
        public const int PACKET_HEAD_SIZE = 4;

        #endregion

        /// <summary>
        /// Runs resetDefaultAddress once; nothing else calls it, so ChangeServerConfig leaves the
        /// DEFAULT_SOCKET endpoint as it was.
        /// </summary>
        static SocketSettings()
        {
            resetDefaultAddress();
        }

        #region DEFAULT_SOCKET

        /// <summary>
        /// Written only by resetDefaultAddress; its sAddrName and sPort back
        /// DEFAULT_SOCKET_IPADDRESS and DEFAULT_SOCKET_PORT.
        /// </summary>
        private static PCRealmNameData _realmDefault;

        public static string DEFAULT_SOCKET_IPADDRESS
        {
            get => _realmDefault.sAddrName;
        }

        public static int DEFAULT_SOCKET_PORT
        {
            get
            {
                // Parses the stored text on every read, e.g. "55556" gives 55556; text that is not
                // a number makes Convert.ToInt32 throw FormatException.
                return Convert.ToInt32(_realmDefault.sPort);
            }
        }

        private static void resetDefaultAddress()
        {
            _realmDefault = new PCRealmNameData();

            // All three known environments set the same values: the configured SocketAddress and
            // port 55556. Any other environment name leaves the fields as a new PCRealmNameData
            // has them.
            switch (CoreConfig.ServerEnvironment)
            {
                // 开发环境
                case "dev":
                    _realmDefault.sServerName = "baseserver";
                    _realmDefault.sAddrName = CoreConfig.SocketAddress;
                    _realmDefault.sPort = "55556";
                    _realmDefault.sType = "test";
                    break;
                // 测试环境
                case "sit":
                    _realmDefault.sServerName = "baseserver";
                    _realmDefault.sAddrName = CoreConfig.SocketAddress;
                    _realmDefault.sPort = "55556";
                    _realmDefault.sType = "test";
                    break;
                // 1号生产环境
                case "pro1":
                    _realmDefault.sServerName = "baseserver";
                    _realmDefault.sAddrName = CoreConfig.SocketAddress;
                    _realmDefault.sPort = "55556";
                    _realmDefault.sType = "test";
                    break;
            }
        }
        #endregion

        #region SERVER_DEFAULT_SOCKET

        /// <summary>
        /// Null or blank until a "baseserver" entry is found; ChangeServerConfig clears it again.
        /// </summary>
        private static string _baseServerAddress;

        private static int _baseServerPort;

        /// <summary>
        /// The server default socket ip address
        /// </summary>
        public static string SERVER_DEFAULT_SOCKET_IPADDRESS
        {
            get
            {
                // A blank cache triggers a lookup; when the entry exists its Address is cached
                // even if blank, and then the lookup repeats on the next read.
                if (string.IsNullOrWhiteSpace(_baseServerAddress))
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "baseserver");
                    if (temp != null)
                    {
                        _baseServerAddress = temp.Address;
                    }
                    else
                    {
                        return CoreConfig.SocketAddress;
                    }
                }

                return _baseServerAddress;
            }
        }

        /// <summary>
        /// The server default socket port
        /// </summary>
        public static int SERVER_DEFAULT_SOCKET_PORT
        {
            get
            {
                // 0 means not yet resolved. If the entry's Port does not parse, TryParse stores 0,
                // so 0 is returned and the next read looks the entry up again.
                if (_baseServerPort == 0)
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "baseserver");
                    if (temp != null)
                    {
                        int.TryParse(temp.Port, out _baseServerPort);
                    }
                    else
                    {
                        return CoreConfig.SocketPort(55556);
                    }
                }

                return _baseServerPort;
            }
        }

        /// <summary>
        /// Returns the named entry or one of its sub servers, or null when the name is absent; when
        /// SubServers.IsNull() holds, the entry itself comes back.
        /// </summary>
        private static ServerInfo getBackupServer(string serverName)
        {
            var serverInfo = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == serverName);

            if (serverInfo == null || serverInfo.SubServers.IsNull())
            {
                return serverInfo;
            }

            Random rmIndex = new Random();
            // Next's upper bound is exclusive, so index runs from 0 to Count. Example with 2 sub
            // servers: Next(0, 3) gives 0, 1 or 2; 0 and 1 pick that sub server and 2 picks the
            // main entry, each one chance in three.
            int index = rmIndex.Next(0, serverInfo.SubServers.Count + 1);

            if (index <= serverInfo.SubServers.Count - 1)
            {
                return serverInfo.SubServers[index];
            }

            return serverInfo;
        }
        #endregion

        #region QUOTE_SOCKET        

        private static string _defaultQuoteIPAddress;

        private static int _defaultQuotePort;

        /// <summary>
        /// The quote socket ip address
        /// </summary>
        public static string QUOTE_SOCKET_IPADDRESS
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_defaultQuoteIPAddress))
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "quote");

                    if (temp != null)
                    {
                        _defaultQuoteIPAddress = temp.Address;
                    }
                    else
                    {
                        return CoreConfig.SocketAddress;
                    }
                }

                return _defaultQuoteIPAddress;
            }
        }

        /// <summary>
        /// The quote socket port
        /// </summary>
        public static int QUOTE_SOCKET_PORT
        {
            get
            {
                if (_defaultQuotePort == 0)
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "quote");
                    if (temp != null)
                    {
                        int.TryParse(temp.Port, out _defaultQuotePort);
                    }
                    else
                    {
                        return CoreConfig.SocketPort(55556);
                    }
                }

                return _defaultQuotePort;
            }
        }
        #endregion

        #region SUBSCRIBE_SOCKET

        private static string _defaultSubscribeIPAddress;

        private static int _defaultSubscribePort;

        /// <summary>
        /// The subscribe socket ip address
        /// </summary>
        public static string SUBSCRIBE_SOCKET_IPADDRESS
        {
            get
            {
                // The subscribe role reads the "subscriber" entry, the same key Init uses for the
                // subscribe backup list.
                if (string.IsNullOrWhiteSpace(_defaultSubscribeIPAddress))
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "subscriber");
                    if (temp != null)
                    {
                        _defaultSubscribeIPAddress = temp.Address;
                    }
                    else
                    {
                        return CoreConfig.SocketAddress;
                    }
                }

                return _defaultSubscribeIPAddress;
            }
        }

        /// <summary>
        /// The subscribe socket port
        /// </summary>
        public static int SUBSCRIBE_SOCKET_PORT
        {
            get
            {
                if (_defaultSubscribePort == 0)
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "subscriber");
                    if (temp != null)
                    {
                        int.TryParse(temp.Port, out _defaultSubscribePort);
                    }
                    else
                    {
                        // The subscribe fallback passes 38082, not the 55556 used for base and
                        // quote.
                        return CoreConfig.SocketPort(38082);
                    }
                }

                return _defaultSubscribePort;
            }
        }
        #endregion

        /// <summary>
        /// Reads the same "message" entry as the message-center settings but keeps its own cache,
        /// which ChangeServerConfig also clears.
        /// </summary>
        private static string _rdpQuestIPAddress;

        private static int _rdpQuestPort;

        /// <summary>
        /// The rdp quest socket ip address
        /// </summary>
        public static string RDP_QUEST_SOCKET_IPADRESS
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_rdpQuestIPAddress))
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "message");

                    if (temp != null)
                    {
                        _rdpQuestIPAddress = temp.Address;
                    }
                    else
                    {
                        return CoreConfig.SocketAddress;
                    }
                }

                return _rdpQuestIPAddress;
            }
        }

        /// <summary>
        /// The rdp quest socket port
        /// </summary>
        public static int RDP_QUEST_SOCKET_PORT
        {
            get
            {
                // Unlike the other ports, a Port that does not parse is not cached as 0: the
                // getter returns the 58018 fallback and looks up again on the next read.
                if (_rdpQuestPort <= 0)
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "message");
                    if (temp != null && Int32.TryParse(temp.Port, out int parsePort))
                    {
                        _rdpQuestPort = parsePort;
                    }
                    else
                    {
                        return CoreConfig.SocketPort(58018);
                    }
                }

                return _rdpQuestPort;
            }
        }

        #region 4029level2

        /// <summary>
        /// The four L2 fields are written only by setl2Address, which sets address and port of both
        /// L2 roles at once.
        /// </summary>
        private static string _l2QuoteSocketIpaddress;

        private static int _l2QuoteSocketPort;

        private static string _l2SubscribeSocketIpaddress;

        private static int _l2SubscribeSocketPort;

        /// <summary>
        /// The l2 quote socket ip address
        /// </summary>
        public static string L2_QUOTE_SOCKET_IPADDRESS
        {
            // Read from the server list on first use (setl2Address), as the other addresses are.
            get { if (string.IsNullOrWhiteSpace(_l2QuoteSocketIpaddress)) setl2Address(); return _l2QuoteSocketIpaddress; }
        }

        /// <summary>
        /// The l2 quote socket port
        /// </summary>
        public static int L2_QUOTE_SOCKET_PORT
        {
            // Does not call setl2Address, so it reads 0 until an L2 address getter or
            // ChangeServerConfig has run; InitL2 passes the address before the port, and that
            // first read fills it.
            get { return _l2QuoteSocketPort; }
        }

        /// <summary>
        /// The l2 subscribe socket ip address
        /// </summary>
        public static string L2_SUBSCRIBE_SOCKET_IPADDRESS
        {
            // Read from the server list on first use (setl2Address), as the other addresses are.
            get { if (string.IsNullOrWhiteSpace(_l2SubscribeSocketIpaddress)) setl2Address(); return _l2SubscribeSocketIpaddress; }
        }

        /// <summary>
        /// The l2 subscribe socket port
        /// </summary>
        public static int L2_SUBSCRIBE_SOCKET_PORT
        {
            get { return _l2SubscribeSocketPort; }
        }

        /// <summary>
        /// 设置l2行情链接
        /// </summary>
        private static void setl2Address()
        {
            // getBackupServer picks at random, so each run may choose a different server; the
            // choice stays until setl2Address runs again.
            var serverInfo = getBackupServer("l2quote");
            if (serverInfo != null)
            {
                _l2QuoteSocketIpaddress = serverInfo.Address;
                // A Port that does not parse leaves 0 here, and because the address is now set,
                // the getters do not retry.
                int.TryParse(serverInfo.Port, out _l2QuoteSocketPort);
            }
            else
            {
                _l2QuoteSocketIpaddress = CoreConfig.SocketAddress;
                _l2QuoteSocketPort = CoreConfig.SocketPort(55556);
            }

            // This pick is independent of the quote pick, so the two L2 roles can land on
            // different servers.
            var serverInfo2 = getBackupServer("l2subscribe");
            if (serverInfo2 != null)
            {
                _l2SubscribeSocketIpaddress = serverInfo2.Address;
                int.TryParse(serverInfo2.Port, out _l2SubscribeSocketPort);
            }
            else
            {
                _l2SubscribeSocketIpaddress = CoreConfig.SocketAddress;
                _l2SubscribeSocketPort = CoreConfig.SocketPort(49992);
            }
        }

        #endregion

        #region msgcenterServer     
        private static string _msgCenterSocketIpaddress;

        private static int _msgCenterSocketPort;

        public static string MESSAGE_CENTER_SOCKET_IPADDRESS
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_msgCenterSocketIpaddress))
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "message");
                    if (temp != null)
                    {
                        _msgCenterSocketIpaddress = temp.Address;
                    }
                    else
                    {
                        return CoreConfig.SocketAddress;
                    }
                }

                return _msgCenterSocketIpaddress;
            }
        }

        public static int MESSAGE_CENTER_SOCKET_PORT
        {
            get
            {
                // Same lazy rule as the other ports: 0 means unresolved, and a missing "message"
                // entry returns the SocketPort(33352) result without caching.
                if (_msgCenterSocketPort == 0)
                {
                    var temp = Singleton<ServerConfigHandler>.Instance.ServerConfigInfo?.Servers?.FirstOrDefault(item => item.Name == "message");
                    if (temp != null)
                    {
                        int.TryParse(temp.Port, out _msgCenterSocketPort);
                    }
                    else
                    {
                        return CoreConfig.SocketPort(33352);
                    }
                }

                return _msgCenterSocketPort;
            }
        }
        #endregion

        /// <summary>
        /// 改变服务器配置
        /// </summary>
        public static void ChangeServerConfig()
        {
            // Each getter looks the config up again on its next read; clients SocketFactory
            // already built stay cached under their old endpoints, and new values take effect on
            // the next CreateSocketClient call.
            _baseServerAddress = null;
            _baseServerPort = 0;
            _defaultQuoteIPAddress = null;
            _defaultQuotePort = 0;
            _defaultSubscribeIPAddress = null;
            _defaultSubscribePort = 0;
            _msgCenterSocketIpaddress = null;
            _msgCenterSocketPort = 0;
            _rdpQuestIPAddress = null;
            _rdpQuestPort = 0;
            // The L2 pair is refreshed at once rather than on next read, with a fresh random pick.
            setl2Address();
        }

        /// <summary>
        /// Last id put into the queue; only fillRequestIdQueue changes it, and only under
        /// _lockRequestId.
        /// </summary>
        private static int _requestIncrementId;

        private static ConcurrentQueue<int> _requestIdQueue = new ConcurrentQueue<int>();

        private static object _lockRequestId = new object();

        public static int RequestId
        {
            get
            {
                return getRequestId();
            }
        }

        private static int getRequestId()
        {
            // Refills when one or fewer ids remain; if the queue is still empty at the dequeue,
            // TryDequeue leaves requestId at 0 and 0 is returned.
            if (_requestIdQueue.Count <= 1)
            {
                fillRequestIdQueue();
            }
            lock (_lockRequestId)
            {
                int requestId = 0;
                _requestIdQueue.TryDequeue(out requestId);
                return requestId;
            }
        }

        private static void fillRequestIdQueue()
        {
            lock (_lockRequestId)
            {
                // Adds 1000 consecutive ids. Wrap example: counter 1048575 queues 1048576; the
                // next step makes 1048577, which is over the limit, so 0 is queued instead and
                // counting resumes from 1.
                for (int i = 0; i < 1000; i++)
                {
                    _requestIncrementId = _requestIncrementId + 1;
                    if (_requestIncrementId > 1048576)
                    {
                        _requestIncrementId = 0;
                    }

                    _requestIdQueue.Enqueue(_requestIncrementId);
                }
            }

        }
    }
}
