/*
 * Protocol struct for a statistics request: a message id, a stat type number and a user alias,
 * written and read under tags 0, 1 and 2 and printed by Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StatReq : ProtocolStruct
    {
        /// <summary>
        /// Declaration order differs from wire order; the tags in WriteTo and ReadFrom decide the
        /// order and put iMessageId first.
        /// </summary>
        private int _eStatType;
        private string _iMessageId = string.Empty;
        private string _sUserAlias = string.Empty;
        public StatReq()
        {
        }

        /// <summary>
        /// iMessageId is a string, starts empty, and goes out under tag 0.
        /// </summary>
        public string iMessageId
        {
            get
            {
                return _iMessageId;
            }
            set
            {
                _iMessageId = value;
            }
        }

        /// <summary>
        /// eStatType is a plain int, and no range is checked here.
        /// </summary>
        public int eStatType
        {
            get
            {
                return _eStatType;
            }
            set
            {
                _eStatType = value;
            }
        }

        public string sUserAlias
        {
            get
            {
                return _sUserAlias;
            }
            set
            {
                _sUserAlias = value;
            }
        }


        /// <summary>
        /// These tags must equal those in ReadFrom for a round trip.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iMessageId, 0);
            _os.Write(eStatType, 1);
            _os.Write(sUserAlias, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iMessageId = _is.Read(iMessageId, 0, false);
            eStatType = _is.Read(eStatType, 1, false);
            sUserAlias = _is.Read(sUserAlias, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iMessageId, "iMessageId");
            _ds.Display(eStatType, "eStatType");
            _ds.Display(sUserAlias, "sUserAlias");
        }
    }
}
