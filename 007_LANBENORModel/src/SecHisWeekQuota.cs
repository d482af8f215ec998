/*
 * Holds a list of SecHisWeekQuotaInfo entries under tag 0, which is encoded, decoded and printed
 * as one collection field.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisWeekQuota : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so the list is null until it is assigned or decoded.
        /// </summary>
        List<SecHisWeekQuotaInfo> _vWeekInfo;
        public SecHisWeekQuota()
        {
        }
        public List<SecHisWeekQuotaInfo> vWeekInfo { get => _vWeekInfo; set => _vWeekInfo = value; }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            writer.Write((ICollection<SecHisWeekQuotaInfo>)vWeekInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded list is assigned back to the property, replacing the previous reference.
            vWeekInfo = _is.Read<SecHisWeekQuotaInfo>(vWeekInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<SecHisWeekQuotaInfo>(vWeekInfo, "vWeekInfo");
        }
    };
}
