/*
 * A response message wrapping a single list of STMainCap entries under tag 0. WriteTo, ReadFrom
 * and Display each handle just that field.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainCapRsp : ProtocolStruct
    {
        /// <summary>
        /// The list is null until it is set or read from a stream.
        /// </summary>
        private List<STMainCap> _vtMainCap;

        public MainCapRsp()
        {
        }

        public List<STMainCap> vtMainCap
        {
            get { return _vtMainCap; }
            set { _vtMainCap = value; }
        }

        #region Serialization
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtMainCap, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The decoded list replaces the property through its setter.
            vtMainCap = _is.Read(vtMainCap, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtMainCap, "vtMainCap");
        }
        #endregion Serialization
    }
}
