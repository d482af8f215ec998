/*
 * Pairs a source SecInfo and a target SecInfo with a float similarity score and encodes them under
 * tags 0, 1 and 2. The two SecInfo fields share a type and are told apart only by tag, so ReadFrom
 * must keep 0 for the source and 1 for the target, as WriteTo does.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股相似top信息
    /// </summary>
    public sealed class SimilarKLineTopInfo:ProtocolStruct
    {
        public SimilarKLineTopInfo()
        {
        }

        public SecInfo stSrcSecInfo
        {
            get { return m_stSrcSecInfo; }
            set { m_stSrcSecInfo = value; }
        }

        public SecInfo stTargetSecInfo
        {
            get { return m_stTargetSecInfo; }
            set { m_stTargetSecInfo = value; }
        }

        public float fSimilarValue
        {
            get { return m_fSimilarValue; }
            set { m_fSimilarValue = value; }
        }

        private SecInfo m_stSrcSecInfo;
        private SecInfo m_stTargetSecInfo;
        /// <summary>
        /// The score is a float that defaults to 0, so only the two SecInfo fields can be null on a
        /// new instance.
        /// </summary>
        private float m_fSimilarValue;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(stSrcSecInfo, 0);
            encodes.Write(stTargetSecInfo, 1);
            encodes.Write(fSimilarValue, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both nested SecInfo values are read with the generic Read overload by type rather
            // than by passing the current field.
            stSrcSecInfo = _is.Read<SecInfo>(0, false);
            stTargetSecInfo = _is.Read<SecInfo>(1, false);
            fSimilarValue = _is.Read(fSimilarValue, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stSrcSecInfo, "stSrcSecInfo");
            displayer.Display(stTargetSecInfo, "stTargetSecInfo");
            displayer.Display(fSimilarValue, "fSimilarValue");
        }
    }
}
