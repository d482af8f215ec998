/*
 * Describes one entry of a recommended software list: names, icons, install and uninstall paths, a
 * softwareUrl string, text timestamps and three integer flags. Each property is a direct get/set
 * over its field, and RecommendBrokersModelRoot returns a list of these entries in data.
 */
namespace LANBENOR.Model.HttpModel
{
    public class RecommendBrokersModel
    {
        /// <summary>
        /// createTime and updateTime are plain strings; no date parsing or format check happens
        /// here.
        /// </summary>
        private string _createTime;
        private string _editor;
        private string _icon;
        private string _id;
        private string _installPath;
        /// <summary>
        /// isRecommend, isTop and status are int rather than bool, so a default-constructed object
        /// reads 0 for each, and any nonzero value is kept exactly as given.
        /// </summary>
        private int _isRecommend;
        private int _isTop;
        private string _name;
        private string _nameInitial;
        private string _recommendIcon;
        private string _softwareName;
        private string _softwareUrl;
        private int _status;
        private string _uninstallPath;
        private string _updateTime;
        public RecommendBrokersModel() { }
        public string createTime { get { return _createTime; } set { _createTime = value; } }
        public string editor { get { return _editor; } set { _editor = value; } }
        public string icon { get { return _icon; } set { _icon = value; } }
        public string id { get { return _id; } set { _id = value; } }
        public string installPath { get { return _installPath; } set { _installPath = value; } }
        public int isRecommend { get { return _isRecommend; } set { _isRecommend = value; } }
        public int isTop { get { return _isTop; } set { _isTop = value; } }
        public string name { get { return _name; } set { _name = value; } }
        public string nameInitial { get { return _nameInitial; } set { _nameInitial = value; } }
        public string recommendIcon { get { return _recommendIcon; } set { _recommendIcon = value; } }
        public string softwareName { get { return _softwareName; } set { _softwareName = value; } }
        public string softwareUrl { get { return _softwareUrl; } set { _softwareUrl = value; } }
        public int status { get { return _status; } set { _status = value; } }
        public string uninstallPath { get { return _uninstallPath; } set { _uninstallPath = value; } }
        public string updateTime { get { return _updateTime; } set { _updateTime = value; } }
    }
}
