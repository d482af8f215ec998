/*
 * Update-check result: status, newVersion and upgradePolicy feed derived flags for whether an
 * update is needed and whether it is forced, alongside a popup message and Android download fields
 * kept as plain strings.
 */
using System;

namespace LANBENOR.Core 
{
    public class MReleaseInfo
    {
        private string _popMsg;
        private int _status;//更新状态; 0不需升级 1需要升级

        public string popMsg { get => _popMsg; set => _popMsg = value; }
        public int status { get => _status; set => _status = value; }

        private string _newVersion;
        public string newVersion { get => _newVersion; set => _newVersion = value; }

        private string _reminderRequency;
        public string reminderRequency { get => _reminderRequency; set => _reminderRequency = value; }

        private string _upgradePolicy;
        public string upgradePolicy { get => _upgradePolicy; set => _upgradePolicy = value; }

        private Version _nversion;
        public Version NewVersion
        {
            get
            {
                // Parsed once on first read and then cached, so later changes to newVersion are
                // not reflected. A null or malformed string makes System.Version throw, while
                // "2.1.0" yields version 2.1.0.
                if (_nversion == null)
                {
                    _nversion = new Version(newVersion);
                }

                return _nversion;
            }
        }

        /// <summary>
        /// 是否需要升级
        /// </summary>
        public bool NeedUpdate
        {
            // Only status 1 means an update is needed; 0 and any other value read as false.
            get { return status == 1; }
        }

        /// <summary>
        /// 是否强制升级
        /// </summary>
        public bool ForceUpdate
        {
            // This is an exact, case-sensitive match, so "force" does not count.
            get { return upgradePolicy == "FORCE"; }
        }


        //android 参数
        private string _androidDowloadUrl;
        private string _androidMd5;
        private string _fileSize;
        private string _androidConfig;

        public string androidDowloadUrl { get => _androidDowloadUrl; set => _androidDowloadUrl = value; }
        public string androidMd5 { get => _androidMd5; set => _androidMd5 = value; }
        public string fileSize { get => _fileSize; set => _fileSize = value; }
        public string androidConfig { get => _androidConfig; set => _androidConfig = value; }
    }
}
