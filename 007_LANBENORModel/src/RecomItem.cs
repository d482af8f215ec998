/*
 * Describes one recommendation entry as an int type code, a string key and an opaque byte payload,
 * moved through the protocol streams under tags 0, 1 and 2. RecomListReq sends a list of these as
 * its keys and RecomListRsp holds a list of them, so any tag change here affects both messages.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
    public sealed class RecomItem : ProtocolStruct
    {
        public RecomItem(){
        }
        /// <summary>
        /// Plain int rather than an enum type; this class does not check which values it holds and
        /// passes the number through as is.
        /// </summary>
        int _eRecomType;
        public int eRecomType
        {
            get
            {
                return _eRecomType;
            }
            set
            {
                _eRecomType = value;
            }
        }
        string _sKey = string.Empty;
        public string sKey
        {
            get
            {
                return _sKey;
            }
            set
            {
                _sKey = value;
            }
        }
        /// <summary>
        /// Opaque payload that starts null; its contents are not interpreted anywhere in this
        /// class.
        /// </summary>
        byte[] _vData;
        public byte[] vData
        {
            get
            {
                return _vData;
            }
            set
            {
                _vData = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.eRecomType, 0);
            _os.Write(this.sKey, 1);
            _os.Write(this.vData, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eRecomType = _is.Read(eRecomType, 0, false);
            sKey = _is.Read(sKey, 1, false);
            vData = _is.Read(vData, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eRecomType, "eRecomType");
            _ds.Display(sKey, "sKey");
            _ds.Display(vData, "vData");
        }
    }
}
