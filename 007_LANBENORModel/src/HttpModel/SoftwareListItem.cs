namespace LANBENOR.Model.HttpModel {
    /// <summary>
    /// 软件列表模型
    /// </summary>
    public class SoftwareListItem {
        #region

        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createTime;
        /// <summary>
        /// 编辑人
        /// </summary>
        private string _editor;
        /// <summary>
        /// 图标
        /// </summary>
        private string _icon;
        /// <summary>
        /// 内容ID
        /// </summary>
        private string _id;
        /// <summary>
        /// 安装路径
        /// </summary>
        private string _installPath;
        /// <summary>
        /// 是否推荐（0：推荐；1重点推荐）
        /// </summary>
        private int _isRecommend;
        /// <summary>
        /// 置顶标志（0：没有置顶；1置顶）
        /// </summary>
        private int _isTop;
        /// <summary>
        /// 标题
        /// </summary>
        private string _name;
        /// <summary>
        /// 名字首字母
        /// </summary>
        private string _nameInitial;
        /// <summary>
        /// 推荐图标
        /// </summary>
        private string _recommendIcon;
        /// <summary>
        /// 软件名称
        /// </summary>
        private string _softwareName;
        /// <summary>
        /// 点击图标的跳转网页
        /// </summary>
        private string _softwareUrl;
        /// <summary>
        /// 内部控制字状态
        /// </summary>
        private int _status;
        /// <summary>
        /// 卸载路径
        /// </summary>
        private string _uninstallPath;
        /// <summary>
        /// 修改时间
        /// </summary>
        private string _updateTime;
        #endregion

        #region 属性

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createTime {
            // Times are kept as the raw strings the service sends and are never parsed here, so
            // the format is whatever the server returns.
            get { return _createTime; }
            set { _createTime = value; }
        }

        /// <summary>
        /// 编辑人
        /// </summary>
        public string editor {
            get { return _editor; }
            set { _editor = value; }
        }

        /// <summary>
        /// 图标
        /// </summary>
        public string icon {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// 内容ID
        /// </summary>
        public string id {
            // The id is a string here, unlike the int id on topic items, so it compares as text.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 安装路径
        /// </summary>
        public string installPath {
            get { return _installPath; }
            set { _installPath = value; }
        }

        /// <summary>
        /// 是否推荐（0：推荐；1重点推荐）
        /// </summary>
        public int isRecommend {
            // The existing note gives 0 for recommended and 1 for strongly recommended, so 0 does
            // not mean "not recommended".
            get { return _isRecommend; }
            set { _isRecommend = value; }
        }

        /// <summary>
        /// 置顶标志（0：没有置顶；1置顶）
        /// </summary>
        public int isTop {
            // Per the existing note, 0 means not pinned and 1 means pinned; nothing in this class
            // checks for other values.
            get { return _isTop; }
            set { _isTop = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 名字首字母
        /// </summary>
        public string nameInitial {
            get { return _nameInitial; }
            set { _nameInitial = value; }
        }

        /// <summary>
        /// 推荐图标
        /// </summary>
        public string recommendIcon {
            get { return _recommendIcon; }
            set { _recommendIcon = value; }
        }

        /// <summary>
        /// 软件名称
        /// </summary>
        public string softwareName {
            get { return _softwareName; }
            set { _softwareName = value; }
        }

        /// <summary>
        /// 点击图标的跳转网页
        /// </summary>
        public string softwareUrl {
            get { return _softwareUrl; }
            set { _softwareUrl = value; }
        }

        /// <summary>
        /// 内部控制字状态
        /// </summary>
        public int status {
            // Only the raw int is kept; this class gives no meaning to its values.
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 卸载路径
        /// </summary>
        public string uninstallPath {
            get { return _uninstallPath; }
            set { _uninstallPath = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string updateTime {
            get { return _updateTime; }
            set { _updateTime = value; }
        }

        #endregion
    }
}
