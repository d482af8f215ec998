/*
 * Describes one matched time span for a security: a code and name, three int times, a similarity
 * value kept as text, and a nested list of SimilarKLineDesc items. WriteTo emits the seven
 * properties under tags 0 to 6, and ReadFrom reads them back under the same tags, so the two
 * methods must be kept in step. Display writes each one into a StringBuilder at the given nesting
 * level. SimilarKLineValue uses this type both alone and as a list element.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 相似历史时段记录
    /// </summary>
    public sealed class SimilarKLineRecord:ProtocolStruct
    {
        public SimilarKLineRecord()
        {
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        public string sSecName
        {
            get { return m_sSecName; }
            set { m_sSecName = value; }
        }

        public int iStartTime
        {
            get { return m_iStartTime; }
            set { m_iStartTime = value; }
        }

        public int iEndTime
        {
            get { return m_iEndTime; }
            set { m_iEndTime = value; }
        }

        public int iFollowTime
        {
            get { return m_iFollowTime; }
            set { m_iFollowTime = value; }
        }

        public string sSimilarValue
        {
            get { return m_sSimilarValue; }
            set { m_sSimilarValue = value; }
        }

        public List<SimilarKLineDesc> vSimilarKLineDesc
        {
            get { return m_vSimilarKLineDesc; }
            set { m_vSimilarKLineDesc = value; }
        }

        private string m_sDtSecCode = string.Empty;
        private string m_sSecName = string.Empty;
        /// <summary>
        /// The three time fields are plain ints that default to 0 and are written and read with no
        /// conversion.
        /// </summary>
        private int m_iStartTime;
        private int m_iEndTime;
        private int m_iFollowTime;
        /// <summary>
        /// The similarity value is carried as text, and this type never parses it.
        /// </summary>
        private string m_sSimilarValue = string.Empty;
        /// <summary>
        /// Unlike the string fields, this list has no initializer, so it stays null until a caller
        /// assigns it or ReadFrom fills it.
        /// </summary>
        private List<SimilarKLineDesc> m_vSimilarKLineDesc;


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sDtSecCode, 0);
            encodes.Write(sSecName, 1);
            encodes.Write(iStartTime, 2);
            encodes.Write(iEndTime, 3);
            encodes.Write(iFollowTime, 4);
            encodes.Write(sSimilarValue, 5);
            // The nested list goes out under tag 6, and this class writes none of its elements
            // itself.
            encodes.Write(vSimilarKLineDesc, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            sSecName = _is.Read(sSecName, 1, false);
            iStartTime = _is.Read(iStartTime, 2, false);
            iEndTime = _is.Read(iEndTime, 3, false);
            iFollowTime = _is.Read(iFollowTime, 4, false);
            sSimilarValue = _is.Read(sSimilarValue, 5, false);
            vSimilarKLineDesc = _is.Read(vSimilarKLineDesc, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(sSecName, "sSecName");
            displayer.Display(iStartTime, "iStartTime");
            displayer.Display(iEndTime, "iEndTime");
            displayer.Display(iFollowTime, "iFollowTime");
            displayer.Display(sSimilarValue, "sSimilarValue");
            displayer.Display(vSimilarKLineDesc, "vSimilarKLineDesc");
        }
    }
}
