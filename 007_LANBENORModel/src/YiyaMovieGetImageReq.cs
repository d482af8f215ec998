/*
 * Carries a list of picture URLs and an int flag for a movie image request. Both are written under
 * tags 0 and 1, read back from the same tags, and printed by name in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 电影获取图片的图片个数和坐标
    /// </summary>
    public sealed class YiyaMovieGetImageReq : ProtocolStruct
    {

        /// <summary>
        /// Stays null until assigned or decoded. Duplicate URLs are kept, because
        /// List&lt;string&gt; does not remove them.
        /// </summary>
        private List<string> _vcPicUrl;
        private int _iFlag;

        public List<string> vcPicUrl
        {
            get { return _vcPicUrl; }
            set { _vcPicUrl = value; }
        }
        public int iFlag
        {
            get { return _iFlag; }
            set { _iFlag = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vcPicUrl, 0);
            _os.Write(iFlag, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vcPicUrl = _is.Read(vcPicUrl, 0, false);
            iFlag = _is.Read(iFlag, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vcPicUrl, "vcPicUrl");
            _ds.Display(iFlag, "iFlag");
        }
    }
}
