/*
 * Bundles nine values into one protocol record with tags 0 to 8: the push message, IP, user id,
 * GUID, request type, user and task info, target server and account id. WriteTo and ReadFrom use
 * the same tag order and Display prints in that order, so a new field needs a new tag in all three
 * methods. The string fields start as empty strings, and the other fields get no initializer.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 请求操作结构
    /// </summary>
    public sealed class ClientReqParam : ProtocolStruct
    {
        string m_csIp = string.Empty;
        string m_csGuid = string.Empty;
        UserInfo m_stUserInfo;
        TaskInfo m_stTaskInfo;
        string m_csConnectObj = string.Empty;

        /// <summary>
        /// Backs stPushReq. The three protocol methods use this field directly instead of the
        /// property, which gives the same value because the property only returns and stores it.
        /// </summary>
        DtPushReq m_oPushReq;
        long m_iUid;
        int m_iReqType;

        int m_iAccountId;
        /// <summary>
        /// 推送报文
        /// </summary>
        public DtPushReq stPushReq
        {
            get
            {
                return m_oPushReq;
            }
            set
            {
                m_oPushReq = value;
            }
        }

        /// <summary>
        /// IP
        /// </summary>
        public string sIp
        {
            get
            {
                return m_csIp;
            }
            set
            {
                m_csIp = value;
            }
        }

        /// <summary>
        /// 用户Id
        /// </summary>
        public long uId
        {
            get
            {
                return m_iUid;
            }
            set
            {
                m_iUid = value;
            }
        }

        /// <summary>
        /// GUID
        /// </summary>
        public string sGuid
        {
            get
            {
                return m_csGuid;
            }
            set
            {
                m_csGuid = value;
            }
        }
        /// <summary>
        /// 0账号登录，4任务客户端登录
        /// </summary>
        public int eReqType
        {
            get
            {
                return m_iReqType;
            }
            set
            {
                m_iReqType = value;
            }
        }

        public UserInfo stUserInfo
        {
            get
            {
                return m_stUserInfo;
            }
            set
            {
                m_stUserInfo = value;
            }
        }

        public TaskInfo stTaskInfo
        {
            get
            {
                return m_stTaskInfo;
            }
            set
            {
                m_stTaskInfo = value;
            }
        }

        /// <summary>
        /// 连向哪个服务器
        /// </summary>
        public string sConnectObj
        {
            get
            {
                return m_csConnectObj;
            }
            set
            {
                m_csConnectObj = value;
            }
        }

        /// <summary>
        /// 账户标识
        /// </summary>
        public int iAccountId
        {
            get
            {
                return m_iAccountId;
            }
            set
            {
                m_iAccountId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Tag 0 is the push message, written ahead of every other field. ReadFrom takes tag 0
            // back as a DtPushReq, so the slot must stay the same on both sides.
            _os.Write(this.m_oPushReq, 0);
            _os.Write(this.sIp, 1);
            // uId is a long and goes through WriteUInt32 and ReadUInt32 at tag 2. iAccountId is an
            // int and uses the plain Write and Read<int> at tag 8, so the two ids are not carried
            // the same way.
            _os.WriteUInt32(this.uId, 2);
            _os.Write(this.sGuid, 3);
            _os.Write(this.eReqType, 4);
            _os.Write(this.stUserInfo, 5);
            _os.Write(this.stTaskInfo, 6);
            _os.Write(this.sConnectObj, 7);
            _os.Write(this.iAccountId, 8); 
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The structs at tags 0, 5 and 6 are read by tag alone. Strings and numbers pass their
            // current value with the tag, and the generic type argument of each read matches the
            // property's type.
            this.m_oPushReq = _is.Read<DtPushReq>(0, false);
            this.sIp = _is.Read<string>(this.sIp, 1, false);
            this.uId = _is.ReadUInt32(this.uId, 2, false);
            this.sGuid = _is.Read<string>(this.sGuid, 3, false);
            this.eReqType = _is.Read<int>(this.eReqType, 4, false);
            this.stUserInfo = _is.Read<UserInfo>(5, false);
            this.stTaskInfo = _is.Read<TaskInfo>(6, false);
            this.sConnectObj = _is.Read<string>(this.sConnectObj, 7, false);
            this.iAccountId = _is.Read<int>(this.iAccountId, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            // The label is the property name stPushReq, not the field name, so the printed output
            // uses the public name.
            _ds.Display<DtPushReq>(this.m_oPushReq, "stPushReq");
            _ds.Display(this.sIp, "sIp");
            _ds.Display(this.uId, "uId");
            _ds.Display(this.sGuid, "sGuid");
            _ds.Display(this.eReqType, "eReqType");
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<TaskInfo>(this.stTaskInfo, "stTaskInfo");
            _ds.Display(this.sConnectObj, "sConnectObj");
            _ds.Display(this.iAccountId, "iAccountId");  
        }

    }
}
