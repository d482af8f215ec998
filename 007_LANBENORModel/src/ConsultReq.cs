/*
 * Requests consult data for a list of security code strings, together with a GUID held as raw
 * bytes and an app ID string. WriteTo and ReadFrom move them under tags 0, 1 and 2, and Display
 * prints each by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConsultReq : ProtocolStruct
    {        
        /// <summary>
        /// dtsec标识列表
        /// </summary>
        private List<string> _vtDtSecCode;

        /// <summary>
        /// GUID
        /// </summary>
        private byte[] _vGuid;

        /// <summary>
        /// 应用Id
        /// </summary>
        private string _sAppId = string.Empty;
        
        public ConsultReq()
        {
        }

        public List<string> vtDtSecCode
        {
            get
            {
                return _vtDtSecCode;
            }
            set
            {
                _vtDtSecCode = value;
            }
        } 

        /// <summary>
        /// The GUID is a byte array here, not a string as in ConnInfo. The getter hands out the
        /// stored array itself, and it is null until set or decoded.
        /// </summary>
        public byte[] vGuid
        {
            get
            {
                return _vGuid;
            }
            set
            {
                _vGuid = value;
            }
        } 

        public string sAppId
        {
            get
            {
                return _sAppId;
            }
            set
            {
                _sAppId = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_vtDtSecCode, 0);
            _os.Write(this._vGuid, 1);
            _os.Write(this._sAppId, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._vtDtSecCode = _is.Read(_vtDtSecCode, 0, false);
            this._vGuid = _is.Read(_vGuid, 1, false);
            // The app ID starts as an empty string, while the list and the GUID start as null. A
            // freshly constructed request therefore passes null for both of those to Write.
            this._sAppId = _is.Read(_sAppId, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._vtDtSecCode,"vtDtSecCode");
            _ds.Display(this._vGuid,"vGuid");
            _ds.Display(this._sAppId,"sAppId");
        }
    }
}
