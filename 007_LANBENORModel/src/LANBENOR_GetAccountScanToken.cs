/*
 * Encodes and decodes a scan-token exchange: the request sends two strings and an integer type at
 * tags 0 to 2, and the response returns one token string at tag 0. String fields start as empty
 * strings, so a fresh request writes empty strings rather than null.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAccountScanTokenReq : ProtocolStruct
    {
        public string sTime { get { return _sTime; } set { _sTime = value; } }
        private string _sTime = string.Empty;
        /// <summary>
        /// The property name sTisUnionCodeme is also the label Display prints, so renaming it
        /// changes the displayed text but not the tag-1 encoding.
        /// </summary>
        public string sTisUnionCodeme { get { return _sTisUnionCodeme; } set { _sTisUnionCodeme = value; } }
        private string _sTisUnionCodeme = string.Empty;
        public int iType { get { return _iType; } set { _iType = value; } }
        private int _iType;

        public GetAccountScanTokenReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sTime, 0);
            _os.Write(this.sTisUnionCodeme, 1);
            _os.Write(this.iType, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sTime = _is.Read(this.sTime, 0, false);
            this.sTisUnionCodeme = _is.Read(this.sTisUnionCodeme, 1, false);
            // Reads follow the same tag numbers as WriteTo, 0 then 1 then 2; a tag changed in one
            // method must change in the other.
            this.iType = _is.Read(this.iType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sTime, "sTime");
            _ds.Display(this.sTisUnionCodeme, "sTisUnionCodeme");
            _ds.Display(this.iType, "iType");
        }
    }

    public sealed class GetAccountScanTokenRsp : ProtocolStruct
    {
        public string sToken { get { return _sToken; } set { _sToken = value; } }
        private string _sToken = string.Empty;

        public GetAccountScanTokenRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sToken, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sToken = _is.Read(this.sToken, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sToken, "sToken");
        }
    }

}
