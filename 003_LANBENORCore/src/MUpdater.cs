/*
 * XML-mapped updater settings rooted at <updater>: version strings, a version list, the target
 * environment, and tip and auto-update flags. Version strings are also exposed as System.Version
 * through GetVersion. ServerAddress is not serialized and stays null until LoadServerAddress runs.
 * That method builds the address set from Environment, so it must be called after deserialization
 * has filled Environment.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Core 
{
    [XmlRoot("updater")]
    public class MUpdater
    {
        ServerAddressInfo _serverAddress;
        [XmlIgnore]
        public ServerAddressInfo ServerAddress
        {
            get
            {
                return _serverAddress;
            }
        }

        /// <summary>
        /// Private, so the address can only be replaced through LoadServerAddress.
        /// </summary>
        private void _setServerAddress(ServerAddressInfo s)
        {
            this._serverAddress = s;
        }

        private string _latestVersion;
        [XmlElement(ElementName = "latest_version")]
        public string latestVersion
        {
            get { return _latestVersion; }
            set { _latestVersion = value; }
        }

        /// <summary>
        /// Converted on every read and never cached, so it always follows the current latestVersion
        /// string.
        /// </summary>
        public Version LatestVersion
        {
            get
            {
                return latestVersion.GetVersion();
            }
        }

        private string _installVersion;
        [XmlElement(ElementName = "install_version")]
        public string installVersion
        {
            get { return _installVersion; }
            set { _installVersion = value; }
        }

        public Version InstallVersion
        {
            get
            {
                return installVersion.GetVersion(); 
            }
        }

        private string _currentVersion;
        [XmlElement(ElementName = "current_version")]
        public string currentVersion
        {
            get { return _currentVersion; }
            set { _currentVersion = value; }
        }
        public Version CurrentVersion => currentVersion.GetVersion();


        /// <summary>
        /// Serialized as
        /// &lt;version_list&gt;&lt;version&gt;...&lt;/version&gt;&lt;/version_list&gt;, and left
        /// null when that element is absent.
        /// </summary>
        List<string> _versionList;
        [XmlArrayItem(ElementName = "version")]
        [XmlArray(ElementName = "version_list")]
        public List<string> VersionList
        {
            get { return _versionList; }
            set { _versionList = value; }
        }

        /// <summary>
        /// This initializer and those of the two flags below survive when the XML omits an element,
        /// so a missing environment means Product, and a missing display_tips or autoupdate means
        /// true.
        /// </summary>
        private LauncherEnvironment _env = LauncherEnvironment.Product;

        [XmlElement(ElementName = "environment")]
        public LauncherEnvironment Environment
        {
            get { return _env; }
            set { _env = value; }
        }

        /// <summary>
        /// 当前客户端程序所在目录
        /// </summary>
        [XmlIgnore]
        public string CurrentClientExeDirectory => AppDomain.CurrentDomain.BaseDirectory;

        private bool _hasDisplayedTips = true;

        [XmlElement(ElementName = "display_tips")]
        public bool HasDisplayedTips
        {
            get { return _hasDisplayedTips; }
            set { _hasDisplayedTips = value; }
        }

        private bool _autoUpdate = true;

        [XmlElement(ElementName = "autoupdate")]
        public bool AutoUpdate
        {
            get { return _autoUpdate; }
            set { _autoUpdate = value; }
        }


        private string _tips;

        [XmlElement(ElementName = "tips")]
        public string Tips
        {
            get { return _tips; }
            set { _tips = value; }
        }

        /// <summary>
        /// 根据 此环境变量 加载服务器地址
        /// </summary>
        public void LoadServerAddress()
        {
            // Base maps to the LORREREN address set. GARTAVIA and every other app value fall back
            // to the GARTAVIA set, each built from this instance's Environment.
            switch (CoreConfig.CurrentAppVersion)
            {
                case AppNameEnum.Base:
                    _setServerAddress(new ServerAddressInfoLORREREN(this.Environment));
                    break;
                case AppNameEnum.GARTAVIA:
                    _setServerAddress(new ServerAddressInfoGARTAVIA(this.Environment));
                    break;
                default:
                    _setServerAddress(new ServerAddressInfoGARTAVIA(this.Environment));
                    break;
            }
        }
    }
}
