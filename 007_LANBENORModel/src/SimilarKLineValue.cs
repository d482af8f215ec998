/*
 * Groups one source SimilarKLineRecord with two lists of further SimilarKLineRecord entries and
 * encodes the three under tags 0, 1 and 2. The two lists share an element type, so only their tags
 * keep them apart on read, and WriteTo and ReadFrom must stay in step. Display prints the three
 * fields by property name at the given level.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 相似历史时段信息
    /// </summary>
    public sealed class SimilarKLineValue:ProtocolStruct
    {
        public SimilarKLineValue()
        {
        }

        public SimilarKLineRecord stSourceSimilarKLineRecord
        {
            get { return m_stSourceSimilarKLineRecord; }
            set { m_stSourceSimilarKLineRecord = value; }
        }

        public List<SimilarKLineRecord> vSimilarKLineRecords
        {
            get { return m_vSimilarKLineRecords; }
            set { m_vSimilarKLineRecords = value; }
        }

        public List<SimilarKLineRecord> vSelfSimilarKLineRecord
        {
            get { return m_vSelfSimilarKLineRecord; }
            set { m_vSelfSimilarKLineRecord = value; }
        }

        /// <summary>
        /// All three fields start as null because none has an initializer.
        /// </summary>
        private SimilarKLineRecord m_stSourceSimilarKLineRecord;
        private List<SimilarKLineRecord> m_vSimilarKLineRecords;
        private List<SimilarKLineRecord> m_vSelfSimilarKLineRecord;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(stSourceSimilarKLineRecord, 0);
            encodes.Write(vSimilarKLineRecords, 1);
            encodes.Write(vSelfSimilarKLineRecord, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The single record is read with the generic Read overload by type, while the two list
            // reads pass the current field to pick their overload.
            stSourceSimilarKLineRecord = _is.Read<SimilarKLineRecord>(0, false);
            vSimilarKLineRecords = _is.Read(vSimilarKLineRecords, 1, false);
            vSelfSimilarKLineRecord = _is.Read(vSelfSimilarKLineRecord, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(stSourceSimilarKLineRecord, "stSourceSimilarKLineRecord");
            displayer.Display(vSimilarKLineRecords, "vSimilarKLineRecords");
            displayer.Display(vSelfSimilarKLineRecord, "vSelfSimilarKLineRecord");
        }
    }
}
