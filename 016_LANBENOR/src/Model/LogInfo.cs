/*
 * Holds a six-field record and moves it through the tagged protocol stream with tags 0 to 5. The
 * fields are an int iLevel, a message, a long lTime, a string sTime, a strategy id and a user
 * string. WriteTo, ReadFrom and Display all follow the same field order, and ReadFrom requires
 * every tag.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LogInfo : ProtocolStruct
    {
        public LogInfo()
        {
        }

        /// <summary>
        /// iLevel is a bare int with no range check, so any value set or decoded is kept as it is.
        /// </summary>
        private int m_iLevel;
        private string m_sMsg = string.Empty;
        /// <summary>
        /// lTime and sTime are separate fields, and nothing here keeps them in step, so setting one
        /// leaves the other as it was.
        /// </summary>
        private long m_lTime;
        /// <summary>
        /// The four string fields start empty rather than null, so a freshly built LogInfo never
        /// holds null in any of them.
        /// </summary>
        private string m_sTime = string.Empty;
        private string m_sStrategyId = string.Empty;
        private string m_sUser = string.Empty;

        public int iLevel
        {
            get
            {
                return m_iLevel;
            }
            set
            {
                m_iLevel = value;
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
        public long lTime
        {
            get
            {
                return m_lTime;
            }
            set
            {
                m_lTime = value;
            }
        }
        public string sTime
        {
            get
            {
                return m_sTime;
            }
            set
            {
                m_sTime = value;
            }
        }
        public string sStrategyId
        {
            get
            {
                return m_sStrategyId;
            }
            set
            {
                m_sStrategyId = value;
            }
        }
        public string sUser
        {
            get
            {
                return m_sUser;
            }
            set
            {
                m_sUser = value;
            }
        }

        #region Serialization
        /// <summary>
        /// Tags 0 to 5 must stay identical to those ReadFrom uses for the same fields for a written
        /// record to read back into the same properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iLevel, 0);
            _os.Write(sMsg, 1);
            _os.Write(lTime, 2);
            _os.Write(sTime, 3);
            _os.Write(sStrategyId, 4);
            _os.Write(sUser, 5);
        }

        /// <summary>
        /// All six reads pass true as the required flag. Each one receives the current property
        /// value and assigns the result back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iLevel = _is.Read(iLevel, 0, true);
            sMsg = _is.Read(sMsg, 1, true);
            lTime = _is.Read(lTime, 2, true);
            sTime = _is.Read(sTime, 3, true);
            sStrategyId = _is.Read(sStrategyId, 4, true);
            sUser = _is.Read(sUser, 5, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iLevel, "iLevel");
            _ds.Display(sMsg, "sMsg");
            _ds.Display(lTime, "lTime");
            _ds.Display(sTime, "sTime");
            _ds.Display(sStrategyId, "sStrategyId");
            _ds.Display(sUser, "sUser");
        }
        #endregion
    }
}
