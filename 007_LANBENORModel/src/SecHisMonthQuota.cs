/*
 * Holds a list of SecHisMonthQuotaInfo records and moves it through the protocol streams: WriteTo
 * encodes the list under tag 0, ReadFrom decodes tag 0 back into the property, and Display prints
 * it under its name.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisMonthQuota : ProtocolStruct
    {
        /// <summary>
        /// Has no initializer, so the list stays null until it is assigned or decoded.
        /// </summary>
        List<SecHisMonthQuotaInfo> _vMonthInfo;

        public SecHisMonthQuota()
        {
        }
        public List<SecHisMonthQuotaInfo> vMonthInfo { get => _vMonthInfo; set => _vMonthInfo = value; }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            writer.Write((ICollection<SecHisMonthQuotaInfo>)vMonthInfo, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vMonthInfo = _is.Read<SecHisMonthQuotaInfo>(vMonthInfo, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<SecHisMonthQuotaInfo>(vMonthInfo, "vMonthInfo");
        }
    };
}
