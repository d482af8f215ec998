/*
 * Carries a food-search request as three tagged fields: two byte buffers and an origin string.
 * WriteTo emits them under tags 0, 1 and 2, ReadFrom reads the same tags back into the properties,
 * and Display prints each one with its name. All three methods have to keep the same field-to-tag
 * pairing.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 美食指令信息 
    /// </summary>
    public sealed class YiyaMeishiReq : ProtocolStruct
    {

        private byte[] _vLBSKeyData;
        /// <summary>
        /// Starts as an empty string, while the two byte arrays stay null until they are assigned
        /// or decoded.
        /// </summary>
        private string _sOriginStr = string.Empty;
        private byte[] _vLBSKeyDataPoi;

        public byte[] vLBSKeyData
        {
            get { return _vLBSKeyData; }
            set { _vLBSKeyData = value; }
        }
        public string sOriginStr
        {
            get { return _sOriginStr; }
            set { _sOriginStr = value; }
        }
        public byte[] vLBSKeyDataPoi
        {
            get { return _vLBSKeyDataPoi; }
            set { _vLBSKeyDataPoi = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The tag numbers are the only link to ReadFrom, so a new field needs an unused tag in
            // both methods.
            _os.Write(vLBSKeyData, 0);
            _os.Write(sOriginStr, 1);
            _os.Write(vLBSKeyDataPoi, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vLBSKeyData = _is.Read(vLBSKeyData, 0, false);
            sOriginStr = _is.Read(sOriginStr, 1, false);
            vLBSKeyDataPoi = _is.Read(vLBSKeyDataPoi, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            var _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vLBSKeyData, "vLBSKeyData");
            _ds.Display(sOriginStr, "sOriginStr");
            _ds.Display(vLBSKeyDataPoi, "vLBSKeyDataPoi");
        }
    }
}
