/*
 * Holds one account id at tag 0 as a long. ReadFrom and WriteTo move it with the UInt32 methods of
 * the streams rather than the plain overloads the other types use.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class WbIdIndexValue : ProtocolStruct
    {
        /// <summary>
        /// A long is wide enough for every unsigned 32-bit value from 0 to 4294967295, which an int
        /// could not hold.
        /// </summary>
        private long _iAccountId = 0L;

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this._iAccountId, l.ej(1628065485));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The read uses tag 0, the same tag WriteTo uses for this field.
            this._iAccountId = _is.ReadUInt32(this._iAccountId, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).WriteUInt32(this._iAccountId, 0);
        }

        public long iAccountId
        {
            get
            {
                return this._iAccountId;
            }
            set
            {
                this._iAccountId = value;
            }
        }
    }
}
