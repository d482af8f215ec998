/*
 * Holds one news record as string properties, from identifiers and titles through URLs, publish
 * time and body content, and offers Copy to duplicate a record. Nothing is parsed or validated.
 * Time, flag and type values stay as the text they were given, so callers convert them where
 * needed.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NewsInfo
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
        private string _pcUrl;
        private string _infoType;
        /// <summary>
        /// content is one of the fields NewsModel lacks, along with pcUrl, relateCode and secuAbbr.
        /// </summary>
        private string _content;
        private string _relateCode;
        private string _secuAbbr;
        /// <summary>
        /// Every field starts null, because the constructor assigns nothing.
        /// </summary>
        public NewsInfo()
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
        public string publishTime { get => _publishTime; set => _publishTime = value; }
        public string attitude { get => _attitude; set => _attitude = value; }
        public string isTop { get => _isTop; set => _isTop = value; }
        public string pdfUrl { get => _pdfUrl; set => _pdfUrl = value; }
        public string pcUrl { get => _pcUrl; set => _pcUrl = value; }
        public string infoType { get => _infoType; set => _infoType = value; }
        public string content { get => _content; set => _content = value; }
        public string relateCode { get => _relateCode; set => _relateCode = value; }
        public string secuAbbr { get => _secuAbbr; set => _secuAbbr = value; }
        /// <summary>
        /// Copy returns a shallow MemberwiseClone. Every field is an immutable string, so setting a
        /// property on the copy never changes the original. For example, copy.title = "B" leaves
        /// the source's title as it was.
        /// </summary>
        public NewsInfo Copy()
        {
            return (NewsInfo)this.MemberwiseClone();
        }

    }
}
