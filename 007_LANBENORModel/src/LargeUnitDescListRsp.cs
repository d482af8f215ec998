/*
 * Response with one field: a list of LargeUnitDesc snapshots at tag 0. Each element carries its
 * own seventeen tagged fields.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class LargeUnitDescListRsp : ProtocolStruct
    {
        public LargeUnitDescListRsp()
        {
        }

        /// <summary>
        /// Null until it is assigned or decoded. An empty list and a null list are distinct states
        /// here.
        /// </summary>
        private List<LargeUnitDesc> _vLargeUnitDesc;

        public List<LargeUnitDesc> vLargeUnitDesc
        {
            get { return _vLargeUnitDesc; }
            set
            {
                _vLargeUnitDesc = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(vLargeUnitDesc, 0);
        }

        /// <summary>
        /// The list returned by Read replaces the field's reference. Display then prints the list
        /// as a single entry.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vLargeUnitDesc = _is.Read(vLargeUnitDesc, 0, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(vLargeUnitDesc, l.ej(1628106518));
        }

    }
}
