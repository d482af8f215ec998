/*
 * Carries a GUID as a raw byte array under tag 0, written, read and displayed as one field.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class GenGuidRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null; the bytes are stored as given, with no length check.
        /// </summary>
        private byte[] _vGuid = null;

        public GenGuidRsp()
        {
        }
        public byte[] vGuid
        {
            get
            {
                return this._vGuid;
            }
            set
            {
                this._vGuid = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.vGuid, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vGuid = _is.Read(this.vGuid, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.vGuid, "vGuid");
        }
    }
}
