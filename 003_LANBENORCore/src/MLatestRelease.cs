/*
 * XML model of a release descriptor rooted at <release>, marked obsolete, that maps snake_case
 * elements such as latest_version and download_url onto properties. Release notes nest as
 * <latest_infos><item content="..."/></latest_infos> through LatestInfo and LatestInfoItem.
 */
using System;
using System.Xml.Serialization;

namespace LANBENOR.Core 
{
    [Obsolete]
    [XmlRoot("release")]
    public class MLatestRelease
    {
        /// <summary>
        /// Versions are kept as raw strings, and nothing here parses or compares them.
        /// </summary>
        private string _latestVersion;
        private string _cefVersion;
        private string _baseVersion;
        private string _downloadUrl;
        /// <summary>
        /// Separate URLs are kept for the main package, the launcher and the Cef package.
        /// </summary>
        private string _downloadLauncherUrl;
        private string _downloadCefUrl;
        private LatestInfo _latestInfos;
        /// <summary>
        /// compulsion and fullupdate are read as ints, so those elements must hold whole numbers
        /// for deserialization to succeed. A missing element leaves 0.
        /// </summary>
        private int _compulsion;
        private int _fullupdate;

        [XmlElement(ElementName = "latest_version")]
        public string LatestVersion
        {
            get { return _latestVersion; }
            set { _latestVersion = value; }
        }

        [XmlElement(ElementName = "cef_version")]
        public string CefVersion
        {
            get { return _cefVersion; }
            set { _cefVersion = value; }
        }

        [XmlElement(ElementName = "base_version")]
        public string BaseVersion
        {
            get { return _baseVersion; }
            set { _baseVersion = value; }
        }

        [XmlElement(ElementName = "download_url")]
        public string DownloadUrl
        {
            get { return _downloadUrl; }
            set { _downloadUrl = value; }
        }

        [XmlElement(ElementName = "download_launcher_url")]
        public string DownloadLauncherUrl
        {
            get { return _downloadLauncherUrl; }
            set { _downloadLauncherUrl = value; }
        }

        [XmlElement(ElementName = "download_cef_url")]
        public string DownloadCefUrl
        {
            get { return _downloadCefUrl; }
            set { _downloadCefUrl = value; }
        }

        /// <summary>
        /// LatestInfos stays null when the latest_infos element is absent.
        /// </summary>
        [XmlElement(ElementName = "latest_infos")]
        public LatestInfo LatestInfos
        {
            get { return _latestInfos; }
            set { _latestInfos = value; }
        }

        [XmlElement(ElementName = "compulsion")]
        public int Compulsion
        {
            get { return _compulsion; }
            set { _compulsion = value; }
        }

        [XmlElement(ElementName = "fullupdate")]
        public int FullUpdate
        {
            get { return _fullupdate; }
            set { _fullupdate = value; }
        }
    }
}
