/*
 * Holds a four-field reply record and converts it to and from the tagged protocol stream. The
 * record has two ints, a message string and a long. WriteTo and ReadFrom both visit the fields in
 * declaration order with tags 0 to 3, and Display prints them in that same order with their names.
 * A field added later has to appear in all three methods under the same new tag.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class BackResultRsp : ProtocolStruct
    {
        public BackResultRsp()
        {
        }

        private int m_eReq;
        private int m_eStatus;
        /// <summary>
        /// Starts as an empty string, so a freshly built instance never holds null in its only
        /// string field.
        /// </summary>
        private string m_sMsg = string.Empty;
        private long m_lCreateTime;

        public int eReq
        {
            get
            {
                return m_eReq;
            }
            set
            {
                m_eReq = value;
            }
        }
        public int eStatus
        {
            get
            {
                return m_eStatus;
            }
            set
            {
                m_eStatus = value;
            }
        }
        public string sMsg
        {
            get
            {
                return m_sMsg;
            }
            set
            {
                m_sMsg = value;
            }
        }
        public long lCreateTime
        {
            get
            {
                return m_lCreateTime;
            }
            set
            {
                m_lCreateTime = value;
            }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(eReq, 0);
            _os.Write(eStatus, 1);
            _os.Write(sMsg, 2);
            _os.Write(lCreateTime, 3);
        }

        /// <summary>
        /// sMsg at tag 2 is the only field read with false as the required flag; the other three
        /// pass true.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eReq = _is.Read(eReq, 0, true);
            eStatus = _is.Read(eStatus, 1, true);
            sMsg = _is.Read(sMsg, 2, false);
            lCreateTime = _is.Read(lCreateTime, 3, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eReq, "eReq");
            _ds.Display(eStatus, "eStatus");
            _ds.Display(sMsg, "sMsg");
            _ds.Display(lCreateTime, "lCreateTime");
        }
        #endregion
    }
}
