using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// One topic or news entry in a topic list response.
    /// </summary>
    public class TopicListDataItem
    {
        /// <summary>
        /// 主题ID
        /// </summary>
        private int _id;
        /// <summary>
        /// 发布时间
        /// </summary>
        private string _publishTime;
        /// <summary>
        /// 主标题
        /// </summary>
        private string _title;
        /// <summary>
        /// 短标题
        /// </summary>
        private string _brief;
        /// <summary>
        /// 来源
        /// </summary>
        private string _source;
        /// <summary>
        /// 版块代码
        /// </summary>
        private string _plateCode;
        /// <summary>
        /// 版块名称
        /// </summary>
        private string _plateName;
        /// <summary>
        /// 主题配图
        /// </summary>
        private string _themeImage;
        /// <summary>
        /// 主题
        /// </summary>
        private string _theme;
        /// <summary>
        /// 重要度
        /// </summary>
        private double _importanceDegree;
        /// <summary>
        /// 市场持续时间
        /// </summary>
        private double _persistence;
        /// <summary>
        /// 股票列表
        /// </summary>
        private System.Collections.Generic.List<TopicListStock> _stockList;
        /// <summary>
        /// 简讯正文
        /// </summary>
        private string _content;
        /// <summary>
        /// 跳转地址
        /// </summary>
        private string _skipUrl;
        /// <summary>
        /// 主题展示/隐藏 1：展示 0:隐藏
        /// </summary>
        private int _showTheme;
        /// <summary>
        /// 事件类型
        /// </summary>
        private string _eventType;
        /// <summary>
        /// PC跳转地址
        /// </summary>
        private string _pcUrl;
        /// <summary>
        /// 主题ID
        /// </summary>
        public int id {
            // The id is an int, so a non-numeric id in the response fails to deserialise.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        public string publishTime {
            // Publish time is a raw string and is not parsed here.
            get { return _publishTime; }
            set { _publishTime = value; }
        }
        /// <summary>
        /// 主标题
        /// </summary>
        public string title {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 短标题
        /// </summary>
        public string brief {
            get { return _brief; }
            set { _brief = value; }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string source {
            get { return _source; }
            set { _source = value; }
        }
        /// <summary>
        /// 版块代码
        /// </summary>
        public string plateCode {
            get { return _plateCode; }
            set { _plateCode = value; }
        }
        /// <summary>
        /// 版块名称
        /// </summary>
        public string plateName {
            get { return _plateName; }
            set { _plateName = value; }
        }
        /// <summary>
        /// 主题配图
        /// </summary>
        public string themeImage {
            get { return _themeImage; }
            set { _themeImage = value; }
        }
        /// <summary>
        /// 主题
        /// </summary>
        public string theme {
            get { return _theme; }
            set { _theme = value; }
        }
        /// <summary>
        /// 重要度
        /// </summary>
        public double importanceDegree {
            // The importance score's scale is not defined here.
            get { return _importanceDegree; }
            set { _importanceDegree = value; }
        }
        /// <summary>
        /// 市场持续时间
        /// </summary>
        public double persistence {
            // Persistence is a double whose unit this class does not define.
            get { return _persistence; }
            set { _persistence = value; }
        }
        /// <summary>
        /// 股票列表
        /// </summary>
        public System.Collections.Generic.List<TopicListStock> stockList {
            // Null when the entry has no stocks.
            get { return _stockList; }
            set { _stockList = value; }
        }
        /// <summary>
        /// 简讯正文
        /// </summary>
        public string content {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 跳转地址
        /// </summary>
        public string skipUrl {
            get { return _skipUrl; }
            set { _skipUrl = value; }
        }
        /// <summary>
        /// 主题展示/隐藏 1：展示 0:隐藏
        /// </summary>
        public int showTheme {
            // Per the existing note, 1 shows the theme and 0 hides it; other values are not
            // handled here.
            get { return _showTheme; }
            set { _showTheme = value; }
        }
        /// <summary>
        /// 事件类型
        /// </summary>
        public string eventType {
            get { return _eventType; }
            set { _eventType = value; }
        }
        /// <summary>
        /// PC跳转地址
        /// </summary>
        public string pcUrl {
            // This is a separate link for the desktop client, distinct from skipUrl.
            get { return _pcUrl; }
            set { _pcUrl = value; }
        }
    }
}
