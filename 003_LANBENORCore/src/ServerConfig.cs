/*
 * Models server configuration that is read from XML and then rebuilt or patched from
 * PCRealmNameData entries keyed by name. ServerConfigRoot holds a list of ServerConfigInfo plus
 * the name of the current environment, and each ServerConfigInfo holds a list of ServerInfo
 * entries. InitServerConfig replaces the whole list and records whether loading worked.
 * UpdateServerConfig later matches entries by server name, overwrites their address, port and
 * type, and raises flags telling callers that the advisor, news or stock-diagnosis connections
 * should be reopened. Those flags are only ever set here, never cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using LANBENOR.Core;
using System.Windows.Input;
using LANBENOR.Utility;
using Newtonsoft.Json.Converters;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Core
{
    /// <summary>
    /// 服务器配置
    /// </summary>
    public class ServerConfigInfo
    {
        public ServerConfigInfo()
        {
        }

        /// <summary>
        /// Only InitServerConfig changes this. It is false on a new instance, false after a
        /// rejected dictionary, and true after a rebuild.
        /// </summary>
        private bool loadSuccess;
        public bool LoadSuccess { get { return loadSuccess; } }

        private void SetLoadSuccess(bool b)
        {
            loadSuccess = b;
        }

        private List<ServerInfo> servers;
        /// <summary>
        /// 当前环境的服务器列表
        /// </summary>
        [XmlElement("Server")]
        public List<ServerInfo> Servers
        {
            get { return servers; }
            set { servers = value; }
        }

        /// <summary>
        /// 初始化服务器配置
        /// </summary>
        /// <param name="sources"></param>
        public void InitServerConfig(Dictionary<string, PCRealmNameData> sources)
        {
            // A dictionary rejected by IsNull marks the load as failed and leaves any existing
            // Servers list untouched.
            if (sources.IsNull())
            {
                SetLoadSuccess(false);
                return;
            }

            // The list is created on demand so that the Clear and Add calls below always have a
            // list to work on.
            if (Servers == null)
            {
                Servers = new List<ServerInfo>();
            }

            // Each call rebuilds the list from scratch; each key becomes its entry's EnglishName.
            Servers.Clear();

            foreach (KeyValuePair<string, PCRealmNameData> item in sources)
            {
                // 服务器配置
                ServerInfo server = new ServerInfo();
                // SetValue copies name, address, port and type and clears IsUpdated. For a null
                // value it returns early, so the entry ends up with only EnglishName and an Id of
                // 0.
                server.SetValue(item.Value);
                // The key names the role (EnglishName); the type carries the agreed server Id.
                server.EnglishName = item.Key;
                // Example: an sType of "12" gives Id 12, while a null, empty or non-numeric sType
                // such as "abc" gives 0.
                server.Id = int.TryParse(item.Value?.sType, out int id) ? id : 0;
                Servers.Add(server);               
            }

            // An empty dictionary still counts as a success and leaves Servers empty.
            SetLoadSuccess(true);
        }
        /// <summary>
        /// 更新服务器配置
        /// </summary>
        /// <param name="servers"></param>
        /// <returns></returns>
        public bool UpdateServerConfig(Dictionary<string, PCRealmNameData> servers)
        {
            // A null or empty dictionary returns false and changes nothing. Otherwise the result
            // is true whether or not any entry matched.
            if (servers != null && servers.Count > 0)
            {
                foreach (var item in servers)
                {
                    // Entries are found by Name equal to sServerName, and only the first match is
                    // updated. With no match, result is null and no flag is raised.
                    var result = this.Servers.FirstOrDefault(x => x.Name == item.Value.sServerName)?.Update(item.Value);
                    // Only the three GlobalConfigKeys keys raise a flag; other keys still update
                    // their entry. Flags only go from false to true here, so the caller must reset
                    // them after reconnecting.
                    if (item.Key == GlobalConfigKeys.QueryAdvisorServer && result.HasValue && result.Value)
                    {
                        IsAdvisorServerUpdated = true;
                    }
                    if (item.Key == GlobalConfigKeys.QueryNewsServer && result.HasValue && result.Value)
                    {
                        IsNewsServerUpdated = true;
                    }
                    if (item.Key == GlobalConfigKeys.QueryStockDiagnosisServer && result.HasValue && result.Value)
                    {
                        IsStockDiagnosisServerUpdated = true;
                    }
                }
                return true;
            }
            return false;
        }

        #region 是否重新连接Advisor服务器标识
        /// <summary>
        /// The reconnect flags are XmlIgnore, so they live only in memory and are never saved with
        /// the configuration.
        /// </summary>
        private bool isAdvisorServerUpdated;
        /// <summary>
        /// 是否重新连接Advisor服务器标识
        /// </summary>
        [XmlIgnore]
        public bool IsAdvisorServerUpdated
        {
            get { return isAdvisorServerUpdated; }
            set { isAdvisorServerUpdated = value; }
        }
        #endregion

        #region 是否重新连接新闻服务器标识
        private bool isNewsServerUpdated;
        /// <summary>
        /// 是否重新连接新闻服务器标识
        /// </summary>
        [XmlIgnore]
        public bool IsNewsServerUpdated
        {
            get { return isNewsServerUpdated; }
            set { isNewsServerUpdated = value; }
        }
        #endregion

        #region 是否重新连接股票诊断服务器标识
        private bool isStockDiagnosisServerUpdated;
        /// <summary>
        /// 是否重新连接股票诊断服务器标识
        /// </summary>
        [XmlIgnore]
        public bool IsStockDiagnosisServerUpdated
        {
            get { return isStockDiagnosisServerUpdated; }
            set { isStockDiagnosisServerUpdated = value; }
        }
        #endregion
    }

    /// <summary>
    /// 新环境配置
    /// </summary>
    [XmlRoot("Root")]
    public class ServerConfigRoot
    {
        private List<ServerConfigInfo> environmentServers;

        /// <summary>
        /// 当前某环境下所有的服务器集合
        /// </summary>
        [XmlElement("Servers")]
        public List<ServerConfigInfo> EnvironmentServers
        {
            get { return environmentServers; }
            set { environmentServers = value; }
        }

        /// <summary>
        /// Stored as a plain string attribute on the Root element; it is not checked against any
        /// list of environments here.
        /// </summary>
        private string currentEnvironment;

        /// <summary>
        /// 当前环境
        /// </summary>
        [XmlAttribute(AttributeName = "CurrentEnvironment")]
        public string CurrentEnvironment
        {
            get { return currentEnvironment; }
            set { currentEnvironment = value; }
        }
    }

    /// <summary>
    /// 服务器信息
    /// </summary>
    public class ServerInfo
    {
        /// <summary>
        /// 是否已更新
        /// </summary>
        [XmlIgnore]
        public bool IsUpdated = false;
        /// <summary>
        /// 服务器名称
        /// </summary>
        private string name ;

        /// <summary>
        /// 服务器名称
        /// </summary>
        [XmlAttribute(AttributeName = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// IP 或Url 地址
        /// </summary>
        private string address;

        /// <summary>
        /// IP 或Url 地址
        /// </summary>
        [XmlAttribute(AttributeName = "Address")]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private string port;
        /// <summary>
        /// 端口(空表示HTTP请求方式)
        /// </summary>
        [XmlAttribute(AttributeName = "Port")]
        public string Port
        {
            get { return port; }
            set { port = value; }
        }
        private string type;
        /// <summary>
        /// 类型
        /// </summary>
        [XmlAttribute(AttributeName = "Type")]
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 与配置服务器约定的服务器编号
        /// </summary>
        [XmlAttribute(AttributeName = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        [XmlAttribute(AttributeName = "EnglishName")]
        public string EnglishName { get; set; }

        /// <summary>
        /// 所属环境
        /// </summary>
        [XmlAttribute(AttributeName = "Enever")]
        public string Enever { get; set; }

        /// <summary>
        /// Nested entries read from SubServer elements. Neither SetValue nor Update touches them.
        /// </summary>
        private List<ServerInfo> subServers;


        /// <summary>
        /// 子服务器
        /// </summary>
        [XmlElement("SubServer")]
        public List<ServerInfo> SubServers
        {
            get { return subServers; }
            set { subServers = value; }
        }

        /// <summary>
        /// Overwrites the four fields from the fetched data and clears IsUpdated, marking the entry
        /// as freshly loaded rather than patched. Null data leaves the entry unchanged.
        /// </summary>
        public void SetValue(PCRealmNameData data)
        {
            if (data == null) return;
            this.Name = data.sServerName;
            this.Address = data.sAddrName;
            this.Port = data.sPort;
            this.Type = data.sType;
            IsUpdated = false;
        }

        /// <summary>
        /// Applies only when the names match, and returns true in that case. Name, EnglishName, Id
        /// and SubServers keep their values; only address, port and type change, and IsUpdated is
        /// set.
        /// </summary>
        public bool Update(PCRealmNameData serverData)
        {
            if (serverData != null && Name == serverData.sServerName)
            {
                this.Address = serverData.sAddrName;
                this.Port = serverData.sPort;
                this.Type = serverData.sType;
                IsUpdated = true;
                return true;
            }
            return false;
        }

    }
}
