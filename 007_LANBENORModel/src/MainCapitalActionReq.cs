/*
 * A request message that carries a list of security code strings under tag 0. WriteTo, ReadFrom
 * and Display each handle only that field.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainCapitalActionReq : ProtocolStruct
    {
        /// <summary>
        /// The list is null until it is assigned or decoded, and WriteTo passes it on as it is.
        /// </summary>
        private List<string> _vDtSecCode;

        public MainCapitalActionReq()
        {
        }

        public List<string> vDtSecCode
        {
            get { return _vDtSecCode; }
            set { _vDtSecCode = value; }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vDtSecCode, 0);
        }

        /// <summary>
        /// The decoded list replaces the property through its setter.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vDtSecCode = _is.Read(vDtSecCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vDtSecCode, "vDtSecCode");
        }
        #endregion Serialization
    }
}
