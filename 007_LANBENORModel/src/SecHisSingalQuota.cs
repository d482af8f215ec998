/*
 * Carries a description string, a list of SecHisMonthQuotaInfo entries and a selection name,
 * serialized as tags 0, 1 and 2. WriteTo, ReadFrom and Display all walk the fields in that tag
 * order, and ReadFrom must use the same tag for each field as WriteTo.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SecHisSingalQuota : ProtocolStruct
    {

        /// <summary>
        /// Both strings start as empty, while the list below starts as null.
        /// </summary>
        string _sDesc = string.Empty;

        List<SecHisMonthQuotaInfo> _vInfo;

        string _sSelectName = string.Empty;

        public SecHisSingalQuota()
        {
        }

        public string sDesc { get => _sDesc; set => _sDesc = value; }

        public List<SecHisMonthQuotaInfo> vInfo { get => _vInfo; set => _vInfo = value; }

        public string sSelectName { get => _sSelectName; set => _sSelectName = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var writer = new ProtocolEncodeStream(es);
            writer.Write(sDesc, 0);
            // The cast to ICollection sends the list through the collection overload.
            writer.Write((ICollection<SecHisMonthQuotaInfo>)vInfo, 1);
            writer.Write(sSelectName, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDesc = _is.Read(sDesc, 0, false);
            vInfo = _is.Read<SecHisMonthQuotaInfo>(vInfo, 1, false);
            sSelectName = _is.Read(sSelectName, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDesc, "sDesc");
            _ds.Display<SecHisMonthQuotaInfo>(vInfo, "vInfo");
            _ds.Display(sSelectName, "sSelectName");
        }
    };
}
