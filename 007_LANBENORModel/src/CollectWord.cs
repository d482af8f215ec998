/*
 * Holds a word, an int label id and a source string as a protocol record, written and read under
 * tags 0, 1 and 2 in that order and printed with the same names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 收藏标签详情
    /// </summary>
    public sealed class CollectWord : ProtocolStruct
    {
        /// <summary>
        /// Backs the Word property; both strings start empty, so a fresh record holds empty text,
        /// not null, in both.
        /// </summary>
        private string _word = string.Empty;
        private int _iLabelID;
        private string _sSource = string.Empty;

        public string Word
        {
            get { return _word; }
            set { _word = value; }
        }

        public int iLabelID
        {
            get { return _iLabelID; }
            set { _iLabelID = value; }
        }

        public string sSource
        {
            get { return _sSource; }
            set { _sSource = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_word, 0);
            os.Write(_iLabelID, 1);
            os.Write(_sSource, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Field order and tags mirror WriteTo exactly; reordering one side alone breaks round
            // trips.
            _word = _is.Read(_word, 0, false);
            _iLabelID = _is.Read(_iLabelID, 1, false);
            _sSource = _is.Read(_sSource, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_word, "Word");
            _ds.Display(_iLabelID, "iLabelID");
            _ds.Display(_sSource, "sSource");
        }
    }
}
