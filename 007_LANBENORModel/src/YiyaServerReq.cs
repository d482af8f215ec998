/*
 * Carries a server-side request that bundles scalar settings and strings with nested UserSession,
 * Result, YiyaReq, YiyaSilentReq, YiyaBusinessInfo and UserLbsData records and a list of
 * AICandidateStat. WriteTo sends every member under tags 0 to 12, passing the nested records cast
 * to ProtocolStruct and the list through the generic Write. ReadFrom restores them by the same
 * tags, and Display lists them by property name in that order. The fields are the only state the
 * three methods share, so a tag change must be mirrored in both WriteTo and ReadFrom.
 */
using LANBENOR.Core.Protocol;
using LANBENOR.Model.TIRI;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    /// <summary>
    /// The properties are plain pass-throughs with no checks. The nested members and the list start
    /// as null and stay null until a caller assigns them or ReadFrom fills them.
    /// </summary>
    public sealed class YiyaServerReq : ProtocolStruct
    {
        private int _iOpCMD;

        private int _iScene;

        private string _sSrcString = String.Empty;

        private string _sArgument = String.Empty;

        private int _iReqType;

        private UserSession _stUserSession = null;

        private Result _stResult = null;

        private YiyaReq _stReq = null;

        private YiyaSilentReq _stSilentReq = null;

        private YiyaBusinessInfo _stYiyaBusinessInfo = null;

        /// <summary>
        /// Kept as an int beside stUserLbsData and written just before it, under tag 10 versus 11.
        /// Nothing in this class checks one against the other.
        /// </summary>
        private int _lbsDataEffective;

        private UserLbsData _stUserLbsData = null;

        private List<AICandidateStat> _vAICandidateStat = null;

        public YiyaServerReq()
        {
        }

        /// <summary>
        /// 二级操作命令 类型: int
        ///</summary>
        public int iOpCMD
        {
            get
            {
                return this._iOpCMD;
            }
            set
            {
                this._iOpCMD = value;
            }
        }

        /// <summary>
        /// 调用场景，非常重要，否则会导致逻辑错误 类型: int
        ///</summary>
        public int iScene
        {
            get
            {
                return this._iScene;
            }
            set
            {
                this._iScene = value;
            }
        }

        /// <summary>
        /// 原始请求query词 类型: String
        ///</summary>
        public string sSrcString
        {
            get
            {
                return this._sSrcString;
            }
            set
            {
                this._sSrcString = value;
            }
        }

        /// <summary>
        /// 透传参数 类型: String
        ///</summary>
        public string sArgument
        {
            get
            {
                return this._sArgument;
            }
            set
            {
                this._sArgument = value;
            }
        }

        /// <summary>
        /// 上传操作保留字段 类型: int
        ///</summary>
        public int iReqType
        {
            get
            {
                return this._iReqType;
            }
            set
            {
                this._iReqType = value;
            }
        }

        /// <summary>
        /// 用户session信息,data可以为空 类型: UserSession
        ///</summary>
        public UserSession stUserSession
        {
            get
            {
                return this._stUserSession;
            }
            set
            {
                this._stUserSession = value;
            }
        }

        /// <summary>
        /// 数据上报结果 类型: Result
        ///</summary>
        public Result stResult
        {
            get
            {
                return this._stResult;
            }
            set
            {
                this._stResult = value;
            }
        }

        /// <summary>
        /// Ai请求参数 类型: YiyaReq
        ///</summary>
        public YiyaReq stReq
        {
            get
            {
                return this._stReq;
            }
            set
            {
                this._stReq = value;
            }
        }

        /// <summary>
        /// 静默请求数据 类型: YiyaSilentReq
        ///</summary>
        public YiyaSilentReq stSilentReq
        {
            get
            {
                return this._stSilentReq;
            }
            set
            {
                this._stSilentReq = value;
            }
        }

        /// <summary>
        /// AICore透传给端侧的数据 类型: YiyaBusinessInfo
        ///</summary>
        public YiyaBusinessInfo stYiyaBusinessInfo
        {
            get
            {
                return this._stYiyaBusinessInfo;
            }
            set
            {
                this._stYiyaBusinessInfo = value;
            }
        }

        /// <summary>
        /// 定位数据是否可用 类型: int
        ///</summary>
        public int lbsDataEffective
        {
            get
            {
                return this._lbsDataEffective;
            }
            set
            {
                this._lbsDataEffective = value;
            }
        }

        /// <summary>
        /// 用户POI信息 类型: UserLbsData
        ///</summary>
        public UserLbsData stUserLbsData
        {
            get
            {
                return this._stUserLbsData;
            }
            set
            {
                this._stUserLbsData = value;
            }
        }

        /// <summary>
        /// 用于监控业务图片展示信息 类型: List<AICandidateStat>
        ///</summary>
        public List<AICandidateStat> vAICandidateStat
        {
            get
            {
                return this._vAICandidateStat;
            }
            set
            {
                this._vAICandidateStat = value;
            }
        }

        /// <summary>
        /// Each nested member is cast to ProtocolStruct so the call goes to the overload that takes
        /// that base type, while the list goes through Write&lt;AICandidateStat&gt;.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // iOpCMD is tag 0 and iScene tag 1 here, the reverse of YiyaRsp.
            _os.Write(this._iOpCMD, 0);
            _os.Write(this._iScene, 1);
            _os.Write(this._sSrcString, 2);
            _os.Write(this._sArgument, 3);
            _os.Write(this._iReqType, 4);
            // Tags 5 to 9 hold nested records in the order UserSession, Result, YiyaReq,
            // YiyaSilentReq, YiyaBusinessInfo.
            _os.Write((ProtocolStruct)this._stUserSession, 5);
            _os.Write((ProtocolStruct)this._stResult, 6);
            _os.Write((ProtocolStruct)this._stReq, 7);
            _os.Write((ProtocolStruct)this._stSilentReq, 8);
            _os.Write((ProtocolStruct)this._stYiyaBusinessInfo, 9);
            _os.Write(this._lbsDataEffective, 10);
            _os.Write((ProtocolStruct)this._stUserLbsData, 11);
            // Tag 12 carries the whole candidate-stat list in one call.
            _os.Write<AICandidateStat>(this._vAICandidateStat, 12);
        }

        /// <summary>
        /// Scalars and strings are read with their current value handed in. Nested records come
        /// through Read&lt;T&gt;(tag, false) with no current instance passed, so each nested field
        /// is replaced by whatever Read returns rather than filled in place.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iOpCMD = _is.Read(this._iOpCMD, 0, false);
            this._iScene = _is.Read(this._iScene, 1, false);
            this._sSrcString = _is.Read(this._sSrcString, 2, false);
            this._sArgument = _is.Read(this._sArgument, 3, false);
            this._iReqType = _is.Read(this._iReqType, 4, false);
            this._stUserSession = _is.Read<UserSession>(5, false);
            this._stResult = _is.Read<Result>(6, false);
            this._stReq = _is.Read<YiyaReq>(7, false);
            this._stSilentReq = _is.Read<YiyaSilentReq>(8, false);
            this._stYiyaBusinessInfo = _is.Read<YiyaBusinessInfo>(9, false);
            this._lbsDataEffective = _is.Read(this._lbsDataEffective, 10, false);
            this._stUserLbsData = _is.Read<UserLbsData>(11, false);
            // The list read does pass the current list, unlike the nested record reads above it.
            this._vAICandidateStat = _is.Read<AICandidateStat>(this._vAICandidateStat, 12, false);
        }

        /// <summary>
        /// Uses the generic Display overloads for nested records and the list and the plain ones
        /// for scalars and strings, keeping the tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iOpCMD, "iOpCMD");
            _ds.Display(this._iScene, "iScene");
            _ds.Display(this._sSrcString, "sSrcString");
            _ds.Display(this._sArgument, "sArgument");
            _ds.Display(this._iReqType, "iReqType");
            _ds.Display<UserSession>(this._stUserSession, "stUserSession");
            _ds.Display<Result>(this._stResult, "stResult");
            _ds.Display<YiyaReq>(this._stReq, "stReq");
            _ds.Display<YiyaSilentReq>(this._stSilentReq, "stSilentReq");
            _ds.Display<YiyaBusinessInfo>(this._stYiyaBusinessInfo, "stYiyaBusinessInfo");
            _ds.Display(this._lbsDataEffective, "lbsDataEffective");
            _ds.Display<UserLbsData>(this._stUserLbsData, "stUserLbsData");
            _ds.Display<AICandidateStat>(this._vAICandidateStat, "vAICandidateStat");
        }
    }
}
