/*
 * Defines three wire structures used by the heartbeat and module-version calls: a version query
 * carrying a sequence number, its reply with return code, message and nested version info, and a
 * heartbeat holding one return code. Each writes its fields into a wrapper around the given encode
 * stream, tagged with its private element ids, reads them back by the same ids, and prints them
 * through ProtocolDisplayer under their property names.
 */
using System.Text;


using LANBENOR.Core.Protocol;

namespace LANBENOR.Core
{
    /// <summary>
    /// GetModuleVersionReq数据结构 here GetModuleVersionReq
    /// </summary>
    public sealed class GetModuleVersionReq : Protocol.ProtocolStruct
    {
        /// <summary>
        /// SocketFactory fills this with the last sequence the server returned, 0 on the first
        /// query.
        /// </summary>
        private int _iSeq;//本地存储的seq
        public GetModuleVersionReq()
        {
        }
        public int iSeq
        {
            get { return _iSeq; }
            set { _iSeq = value; }
        }

        /// <summary>
        /// These ids are the wire tags; sender and receiver must agree on them, so renumbering
        /// breaks decoding on the other side.
        /// </summary>
        enum ProtocolElementID
        {
            _iSeq = 0,
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_iSeq, (int)ProtocolElementID._iSeq);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iSeq = _is.Read(_iSeq, (int)ProtocolElementID._iSeq, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iSeq, "iSeq");
        }
    }
}

namespace LANBENOR.Core
{

    /// <summary>
    /// GetModuleVersionRsp数据结构 here GetModuleVersionRsp
    /// </summary>
    public sealed class GetModuleVersionRsp : Protocol.ProtocolStruct
    {
        private int _iRetCode;//返回码
        private string _sRetMsg = string.Empty;//返回消息
        /// <summary>
        /// Stays null unless decoded; checkModuleVersion treats a null value as a failed query.
        /// </summary>
        private CurrentModuleVersion _stModuleVersion;//当前模块版本信息
        public GetModuleVersionRsp()
        {
        }
        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }

        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }

        public CurrentModuleVersion stModuleVersion
        {
            get { return _stModuleVersion; }
            set { _stModuleVersion = value; }
        }

        enum ProtocolElementID
        {
            _iRetCode = 0,
            _sRetMsg = 1,
            _stModuleVersion = 2,
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Fields are written in tag order 0, 1, 2, the same order ReadFrom reads them.
            _os.Write(_iRetCode, (int)ProtocolElementID._iRetCode);
            _os.Write(_sRetMsg, (int)ProtocolElementID._sRetMsg);
            _os.Write(_stModuleVersion, (int)ProtocolElementID._stModuleVersion);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iRetCode = _is.Read(_iRetCode, (int)ProtocolElementID._iRetCode, false);
            _sRetMsg = _is.Read(_sRetMsg, (int)ProtocolElementID._sRetMsg, false);
            // The nested struct goes through the generic Read overload, unlike the scalar fields.
            _stModuleVersion = _is.Read<CurrentModuleVersion>((int)ProtocolElementID._stModuleVersion, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iRetCode, "iRetCode");
            _ds.Display(_sRetMsg, "sRetMsg");
            _ds.Display<CurrentModuleVersion>(_stModuleVersion, "stModuleVersion");
        }
    }
}

namespace LANBENOR.Core
{

    /// <summary>
    /// Heartbeat数据结构 here Heartbeat
    /// </summary>
    public sealed class Heartbeat : Protocol.ProtocolStruct
    {
        /// <summary>
        /// Senders set this to 0 before each heartbeat; the heartbeat outcome is judged by the
        /// response's ErrorCode, never by this field.
        /// </summary>
        private int _iRet;//返回码
        public Heartbeat()
        {
        }
        public int iRet
        {
            get { return _iRet; }
            set { _iRet = value; }
        }

        enum ProtocolElementID
        {
            _iRet = 0,
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(_iRet, (int)ProtocolElementID._iRet);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iRet = _is.Read(_iRet, (int)ProtocolElementID._iRet, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iRet, "iRet");
        }
    }
}
