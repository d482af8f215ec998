/*
 * Describes one jump link as a URL, display text, a red-highlight int and a query word, encoded
 * under tags 0 to 3. The tag order follows WriteTo, not the order in which the fields are
 * declared.
 */
using LANBENOR.Core.Protocol;
using System.Text;


namespace LANBENOR.Model
{
    public sealed class IAJumpUrl : ProtocolStruct
    {
        /// <summary>
        /// Declared first, but encoded under tag 2 after the two strings; it is 0 on a new
        /// instance.
        /// </summary>
        private int _iIsRed;
        private string _sJumpUrl = string.Empty;
        private string _sShowWord = string.Empty;
        private string _sQueryWord = string.Empty;//默认一消息组内两个相同的sQueryWord 展示一个

        public string sJumpUrl
        {
            get { return _sJumpUrl; }
            set { _sJumpUrl = value; }
        }

        public string sShowWord
        {
            get { return _sShowWord; }
            set { _sShowWord = value; }
        }

        /// <summary>
        /// 是否飘红,用户也可以设置变量(-1必存)
        /// </summary>
        public int iIsRed
        {
            get { return _iIsRed; }
            set { _iIsRed = value; }
        }

        //默认一消息组内两个相同的sQueryWord 展示一个
        public string sQueryWord
        {
            get { return _sQueryWord; }
            set { _sQueryWord = value; }
        }

        /// <summary>
        /// Tags run sJumpUrl 0, sShowWord 1, iIsRed 2 and sQueryWord 3, and ReadFrom and Display
        /// use the same order. Inserting a field means giving it a new tag, because shifting these
        /// numbers changes where already-encoded values land.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sJumpUrl, 0);
            _os.Write(sShowWord, 1);
            _os.Write(iIsRed, 2);
            _os.Write(sQueryWord, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sJumpUrl = _is.Read(sJumpUrl, 0, false);
            sShowWord = _is.Read(sShowWord, 1, false);
            iIsRed = _is.Read(this.iIsRed, 2, false);
            sQueryWord = _is.Read(this.sQueryWord, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sJumpUrl, "sJumpUrl");
            _ds.Display(sShowWord, "sShowWord");
            _ds.Display(iIsRed, "iIsRed");
            _ds.Display(sQueryWord, "sQueryWord");
        }
    }
}
