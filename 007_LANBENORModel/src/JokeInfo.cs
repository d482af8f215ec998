/*
 * One 一句话 entry: an int type and its text, written and read as tags 0 and 1 and printed by Display
 * in the same order.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;

    /// <summary>
    /// 一句话信息
    /// </summary>
    public sealed class JokeInfo : ProtocolStruct
    {
        public JokeInfo()
        {
        }

        /// <summary>
        /// A bare int; this class gives its values no meaning and makes no range check.
        /// </summary>
        private int _iJokeType;

        public int iJokeType
        {
            get
            {
                return _iJokeType;
            }
            set
            {
                _iJokeType = value;
            }
        }

        private string _sJokeContent = string.Empty;

        public string sJokeContent
        {
            get
            {
                return _sJokeContent;
            }
            set
            {
                _sJokeContent = value;
            }
        }

        /// <summary>
        /// Tag 0 carries the type and tag 1 the text; ReadFrom must use the same pair.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _p_os = new ProtocolEncodeStream(es);
            _p_os.Write(iJokeType, 0);
            _p_os.Write(sJokeContent, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iJokeType = _is.Read(iJokeType, 0, false);
            sJokeContent = _is.Read(sJokeContent, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iJokeType, "iJokeType");
            _ds.Display(sJokeContent, "sJokeContent");
        }
    }
}
