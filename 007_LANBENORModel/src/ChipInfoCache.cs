/*
 * A cache message that maps string keys to lists of ChipDistRsp responses and round-trips the
 * whole map under tag 0. WriteTo encodes it, ReadFrom decodes it, and Display prints it by name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// The nested map is null until assigned or decoded. ReadFrom replaces it with the decoded map
    /// as a whole; it does not merge entries into an existing one.
    /// </summary>
    public sealed class ChipInfoCache : ProtocolStruct
    {
        /// <summary> 本地筹码数据缓存结构 </summary>
        private Dictionary<string, List<ChipDistRsp>> _mpDtVtChipDistRsp;

        public ChipInfoCache()
        {
        }

        /// <summary>
        /// 本地筹码数据缓存结构
        /// </summary>
        public Dictionary<string, List<ChipDistRsp>> mpDtVtChipDistRsp
        {
            get { return _mpDtVtChipDistRsp; }
            set { _mpDtVtChipDistRsp = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(mpDtVtChipDistRsp, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            mpDtVtChipDistRsp = _is.Read(mpDtVtChipDistRsp, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _pd = new ProtocolDisplayer(_os, _level);
            _pd.Display(mpDtVtChipDistRsp, _Const.ChipInfoCache_mpDtVtChipDistRsp_Name);
        }
    }
}
