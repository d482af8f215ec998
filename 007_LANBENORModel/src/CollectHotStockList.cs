/*
 * Carries a type string, a list of words, a date and a market number as one protocol record.
 * WriteTo and ReadFrom walk the four fields in the same order under tags 0 to 3, and Display
 * prints them in that order too.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 收藏热门关键词列表
    /// </summary>
    public sealed class CollectHotStockList : ProtocolStruct
    {
        private System.Collections.Generic.List<string> _vecWord;
        private int _iDate;
        private int _iMarket;
        /// <summary>
        /// Starts as an empty string while the word list starts null, so only the string field has
        /// a non-null default.
        /// </summary>
        private string _sType = string.Empty;
       
        /// <summary>
        /// STRING 、标签或者概念
        /// </summary>
        public string sType
        {
            get { return _sType; }
            set { _sType = value; }
        }
        /// <summary>
        /// STRING 、标签或者概念
        /// </summary>
        public System.Collections.Generic.List<string> vecWord
        {
            get { return _vecWord; }
            set { _vecWord = value; }
        }
        /// <summary>
        /// 请求日期
        /// </summary>
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        /// <summary>
        /// 1 A股 2 港股 3 美股 29920107_新增
        /// </summary>
        public int iMarket
        {
            get { return _iMarket; }
            set { _iMarket = value; }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // The tag numbers are each field's identity in the encoded form; changing one here
            // without the matching read in ReadFrom puts data in the wrong field.
            os.Write(_sType, 0);
            os.Write(_vecWord, 1);
            os.Write(_iDate, 2);
            os.Write(_iMarket, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sType = _is.Read(_sType, 0, false);
            _vecWord = _is.Read(_vecWord, 1, false);
            _iDate = _is.Read(_iDate, 2, false);
            _iMarket = _is.Read(_iMarket, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The type is labelled TYPE in the output rather than by its property name.
            _ds.Display(_sType, "TYPE");
            _ds.Display(_vecWord, "vecWord");
            _ds.Display(_iDate, "iDate");
            _ds.Display(_iMarket, "iMarket");
        }
    }
}
