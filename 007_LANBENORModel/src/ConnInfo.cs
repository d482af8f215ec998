/*
 * Describes one client connection: a GUID string, the service object name, the client IP and port
 * as one string, the connection time, the last heartbeat time and an account ID. WriteTo and
 * ReadFrom carry the six values under tags 0 to 5 in declaration order, and Display prints each by
 * name. ConnInfoMap holds these entries in a dictionary whose string key its field comment calls
 * the GUID.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConnInfo : ProtocolStruct
    {        
        /// <summary>
        /// guid
        /// </summary>
        private string _sGUID = string.Empty;

        /// <summary>
        /// 服务对象名
        /// </summary>
        private string _sObj = string.Empty;

        /// <summary>
        /// 客户端IP Port
        /// </summary>
        private string _sClientIpPort = string.Empty;

        /// <summary>
        /// 连接时间
        /// </summary>
        private int _iConnTime;

        /// <summary>
        /// 上一次心跳时间
        /// </summary>
        private int _iHeartbeatTime;

        /// <summary>
        /// 账号ID
        /// </summary>
        private int _iAccountId;
        
        public ConnInfo()
        {
        }

        public string sGUID
        {
            get
            {
                return _sGUID;
            }
            set
            {
                _sGUID = value;
            }
        } 

        public string sObj
        {
            get
            {
                return _sObj;
            }
            set
            {
                _sObj = value;
            }
        } 

        /// <summary>
        /// The address and port are kept together in one string. Nothing here splits or validates
        /// it, so its format is whatever the setter or decoder supplies.
        /// </summary>
        public string sClientIpPort
        {
            get
            {
                return _sClientIpPort;
            }
            set
            {
                _sClientIpPort = value;
            }
        } 

        /// <summary>
        /// Connection and heartbeat times are stored as plain ints, and this class applies no unit
        /// or conversion to either.
        /// </summary>
        public int iConnTime
        {
            get
            {
                return _iConnTime;
            }
            set
            {
                _iConnTime = value;
            }
        } 

        public int iHeartbeatTime
        {
            get
            {
                return _iHeartbeatTime;
            }
            set
            {
                _iHeartbeatTime = value;
            }
        } 

        public int iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The three strings occupy tags 0 to 2, ahead of the three ints on tags 3 to 5.
            // ReadFrom must keep the same tag for each field for a round trip to restore it.
            _os.Write(this._sGUID, 0);
            _os.Write(this._sObj, 1);
            _os.Write(this._sClientIpPort, 2);
            _os.Write(this._iConnTime, 3);
            _os.Write(this._iHeartbeatTime, 4);
            _os.Write(this._iAccountId, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each string field starts as an empty string. Write therefore receives empty text
            // rather than null for them unless a setter stores null.
            this._sGUID = _is.Read(_sGUID, 0, false);
            this._sObj = _is.Read(_sObj, 1, false);
            this._sClientIpPort = _is.Read(_sClientIpPort, 2, false);
            this._iConnTime = _is.Read(_iConnTime, 3, false);
            this._iHeartbeatTime = _is.Read(_iHeartbeatTime, 4, false);
            this._iAccountId = _is.Read(_iAccountId, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sGUID,"sGUID");
            _ds.Display(this._sObj,"sObj");
            _ds.Display(this._sClientIpPort,"sClientIpPort");
            _ds.Display(this._iConnTime,"iConnTime");
            _ds.Display(this._iHeartbeatTime,"iHeartbeatTime");
            _ds.Display(this._iAccountId,"iAccountId");
        }
    }
}
