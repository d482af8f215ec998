/*
 * Holds one news entry as string properties with the same names as NewsInfo, but without pcUrl,
 * content, relateCode and secuAbbr, and without a Copy method. No code here converts between the
 * two types, so moving a record across means copying the shared properties by hand.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NewsModel
    {
        private string _infoCode;
        private string _title;
        private string _titleStyle;
        private string _simTitle;
        private string _digest;
        private string _image;
        private string _simType;
        private string _simSpecial;
        private string _newsType;
        private string _source;
        private string _author;
        private string _mediaType;
        private string _url;
        private string _publishTime;
        private string _attitude;
        private string _isTop;
        private string _pdfUrl;
        private string _infoType;
        /// <summary>
        /// All fields start null and stay null until a setter runs.
        /// </summary>
        public NewsModel()
        {
        }
        public string infoCode { get => _infoCode; set => _infoCode = value; }
        public string title { get => _title; set => _title = value; }
        public string titleStyle { get => _titleStyle; set => _titleStyle = value; }
        public string simTitle { get => _simTitle; set => _simTitle = value; }
        public string digest { get => _digest; set => _digest = value; }
        public string image { get => _image; set => _image = value; }
        public string simType { get => _simType; set => _simType = value; }
        public string simSpecial { get => _simSpecial; set => _simSpecial = value; }
        public string newsType { get => _newsType; set => _newsType = value; }
        public string source { get => _source; set => _source = value; }
        public string author { get => _author; set => _author = value; }
        public string mediaType { get => _mediaType; set => _mediaType = value; }
        public string url { get => _url; set => _url = value; }
        /// <summary>
        /// publishTime is a string, so comparing two values follows their text, not their time, and
        /// any date arithmetic needs parsing by the caller.
        /// </summary>
        public string publishTime { get => _publishTime; set => _publishTime = value; }
        public string attitude { get => _attitude; set => _attitude = value; }
        /// <summary>
        /// isTop is text rather than a bool, so a check must compare against whatever string the
        /// source supplies.
        /// </summary>
        public string isTop { get => _isTop; set => _isTop = value; }
        public string pdfUrl { get => _pdfUrl; set => _pdfUrl = value; }
        public string infoType { get => _infoType; set => _infoType = value; }
    }
}
