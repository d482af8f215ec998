/*
 * Describes one app entry with a numeric id and six strings, and serializes them under tags 0
 * through 6. The id is the only field sent through the unsigned 32-bit calls, WriteUInt32 and
 * ReadUInt32; the others use the plain Write and Read overloads. Display hands all seven fields to
 * the displayer by name in tag order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model {
    public sealed class AppInfo : ProtocolStruct
    {
        public AppInfo()
        {
        }
        /// <summary>
        /// Held as a long although it goes through the unsigned 32-bit calls: a long can carry
        /// every value from 0 to 4294967295, for example 3000000000, which would not fit in an int.
        /// </summary>
        private long __uiId = 0;
        /// <summary>
        /// Property for uiId.
        /// </summary>
        public long uiId
        {
            get { return __uiId; }
            set { __uiId = value; }
        }
        /// <summary>
        /// Every string field starts empty, not null, so an instance with only uiId set still
        /// writes six empty strings.
        /// </summary>
        private string __sName = "";
        /// <summary>
        /// Property for sName.
        /// </summary>
        public string sName
        {
            get { return __sName; }
            set { __sName = value; }
        }
        private string __sCategory = "";
        /// <summary>
        /// Property for sCategory.
        /// </summary>
        public string sCategory
        {
            get { return __sCategory; }
            set { __sCategory = value; }
        }
        private string __sAuthor = "";
        /// <summary>
        /// Property for sAuthor.
        /// </summary>
        public string sAuthor
        {
            get { return __sAuthor; }
            set { __sAuthor = value; }
        }
        private string __sDetail = "";
        /// <summary>
        /// Property for sDetail.
        /// </summary>
        public string sDetail
        {
            get { return __sDetail; }
            set { __sDetail = value; }
        }
        private string __sUpdateTime = "";
        /// <summary>
        /// Property for sUpdateTime.
        /// </summary>
        public string sUpdateTime
        {
            get { return __sUpdateTime; }
            set { __sUpdateTime = value; }
        }
        private string __sDownload_url = "";
        /// <summary>
        /// Property for sDownload_url.
        /// </summary>
        public string sDownload_url
        {
            get { return __sDownload_url; }
            set { __sDownload_url = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag 0 is written with WriteUInt32, and ReadFrom reads the same tag with ReadUInt32;
            // the two calls form a pair on tag 0.
            _os.WriteUInt32(uiId, 0);
            _os.Write(sName, 1);
            _os.Write(sCategory, 2);
            _os.Write(sAuthor, 3);
            _os.Write(sDetail, 4);
            _os.Write(sUpdateTime, 5);
            _os.Write(sDownload_url, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is read back under the tag it was written with, from 0 for the id to 6
            // for sDownload_url.
            uiId = _is.ReadUInt32(uiId, 0, false);
            sName = _is.Read(sName, 1, false);
            sCategory = _is.Read(sCategory, 2, false);
            sAuthor = _is.Read(sAuthor, 3, false);
            sDetail = _is.Read(sDetail, 4, false);
            sUpdateTime = _is.Read(sUpdateTime, 5, false);
            sDownload_url = _is.Read(sDownload_url, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(uiId, "uiId");
            _ds.Display(sName, "sName");
            _ds.Display(sCategory, "sCategory");
            _ds.Display(sAuthor, "sAuthor");
            _ds.Display(sDetail, "sDetail");
            _ds.Display(sUpdateTime, "sUpdateTime");
            _ds.Display(sDownload_url, "sDownload_url");
        }
    }
}
