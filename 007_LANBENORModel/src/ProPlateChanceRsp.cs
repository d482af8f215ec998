/*
 * Wraps a list of ProPlateChanceItem entries as the only field, tag 0, of a protocol response;
 * Display, ReadFrom and WriteTo all hand the list to the generic list overloads.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class ProPlateChanceRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until the setter or ReadFrom assigns it.
        /// </summary>
        private List<ProPlateChanceItem> _vProPlateChance;

        public List<ProPlateChanceItem> vProPlateChance
        {
            get
            {
                return this._vProPlateChance;
            }
            set
            {
                this._vProPlateChance = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<ProPlateChanceItem>(this.vProPlateChance, "vProPlateChance");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vProPlateChance = _is.Read<ProPlateChanceItem>(this.vProPlateChance, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream _os)
        {
            new ProtocolEncodeStream(_os).Write<ProPlateChanceItem>(this.vProPlateChance, 0);
        }
    }
}
