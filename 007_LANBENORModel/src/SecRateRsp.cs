/*
 * Holds a rate response made of a list of OrgRate entries, a description and a float rate, written
 * and read under tags 0, 1 and 2 and printed by Display in that same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SecRateRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null, unlike sDesc, and stays null until the property or ReadFrom assigns it.
        /// </summary>
        List<OrgRate> _vtOrgRate;

        float _fRate;

        string _sDesc = string.Empty;

        public SecRateRsp()
        {
        }

        public List<OrgRate> vtOrgRate { get => _vtOrgRate; set => _vtOrgRate = value; }

        public string sDesc { get => _sDesc; set => _sDesc = value; }

        public float fRate { get => _fRate; set => _fRate = value; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(vtOrgRate, 0);
            _os.Write(sDesc, 1);
            _os.Write(fRate, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // These tags must stay equal to the ones WriteTo uses, or fields would be read into
            // the wrong members.
            vtOrgRate = _is.Read(vtOrgRate, 0, false);
            sDesc = _is.Read(sDesc, 1, false);
            fRate = _is.Read(fRate, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vtOrgRate, nameof(vtOrgRate));
            _ds.Display(sDesc, nameof(sDesc));
            _ds.Display(fRate, nameof(fRate));
        }
    }
}
