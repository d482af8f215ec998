using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// PC-side tag set of an unusual-move record (UnusualDetail tag 9): the range tags (E_UNUSUAL_CODE_RANGE) the stock
    /// falls in, keyed by range.
    /// </summary>
    public sealed class PCTagInfo : ProtocolStruct
    {
        public Dictionary<int, int> mPCRangeTag { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.mPCRangeTag, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mPCRangeTag = _is.Read(this.mPCRangeTag, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.mPCRangeTag, "mPCRangeTag");
        }
    }
}
