/*
 * Declares the protocol structs for a news list exchange. InformationSpiderNewsListReq asks for a
 * page by start position, count and kind. InformationSpiderNewsListRsp returns a list of
 * InformationSpiderNews plus a total count, and InformationSpiderNewsReq names one id and one
 * kind. Each struct encodes through ProtocolEncodeStream in WriteTo and restores through
 * ProtocolDecodeStream in ReadFrom using the same numeric tags, and Display prints the same values
 * in the same order. InformationSpiderNews also carries Json.NET attributes, but its opt-in
 * serialization covers only iID.
 */
using System.Collections.Generic;
using System.Text;
using ProtoBuf;
using LANBENOR.Core.Protocol;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    /// <summary>
    /// With MemberSerialization.OptIn, Json.NET includes only members marked JsonProperty, and here
    /// that is iID alone. The other eighteen properties are absent from any JSON written or read
    /// through Json.NET, while the protocol stream still carries all nineteen.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [ProtoContract]
    public sealed class InformationSpiderNews : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 资讯id
        /// </summary>
        [JsonProperty("iID")]
        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }

        /// <summary>
        /// 关联id
        /// </summary>
        public int iTID
        {
            get { return _iTID; }
            set { _iTID = value; }
        }

        /// <summary>
        /// 资讯来源id
        /// </summary>
        public int iSourceID
        {
            get { return _iSourceID; }
            set { _iSourceID = value; }
        }

        /// <summary>
        /// 状态  1:未读  2;已读
        /// </summary>
        public int iStatus
        {
            get { return _iStatus; }
            set { _iStatus = value; }
        }

        /// <summary>
        /// 是否置顶
        /// </summary>
        public int iTopFlag
        {
            // iTopFlag is stored as a plain int under tag 4 with no range check.
            get { return _iTopFlag; }
            set { _iTopFlag = value; }
        }

        /// <summary>
        /// 置顶时间
        /// </summary>
        public string sTopTime
        {
            // sTopTime, sEndToptime and sInformationTime are plain strings; nothing in this type
            // parses or checks their format.
            get { return _sTopTime; }
            set { _sTopTime = value; }
        }

        /// <summary>
        /// 取消置顶
        /// </summary>
        public string sEndToptime
        {
            get { return _sEndToptime; }
            set { _sEndToptime = value; }
        }

        /// <summary>
        /// 资讯标题
        /// </summary>
        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        /// <summary>
        /// 摘要/完整
        /// </summary>
        public string sAbstracts
        {
            get { return _sAbstracts; }
            set { _sAbstracts = value; }
        }

        /// <summary>
        ///  资讯内容
        /// </summary>
        public string sContent
        {
            get { return _sContent; }
            set { _sContent = value; }
        }

        /// <summary>
        /// 作者
        /// </summary>
        public string sAuthor
        {
            get { return _sAuthor; }
            set { _sAuthor = value; }
        }

        /// <summary>
        /// 资讯来源
        /// </summary>
        public string sSource
        {
            get { return _sSource; }
            set { _sSource = value; }
        }

        /// <summary>
        /// 资讯录入时间
        /// </summary>
        public string sInformationTime
        {
            get { return _sInformationTime; }
            set { _sInformationTime = value; }
        }


        /// <summary>
        /// 通告群类型  200每日扫描  201板块异动  202中立新闻  203负面新闻  204非自动
        /// </summary>
        public int iKind
        {
            // iKind is not range-checked, so codes outside the documented list pass through
            // WriteTo and ReadFrom unchanged.
            get { return _iKind; }
            set { _iKind = value; }
        }

        /// <summary>
        /// 来源
        /// </summary>
        public int itype
        {
            // itype holds its own value under tag 14, next to iKind at tag 13; both are plain
            // ints.
            get { return _itype; }
            set { _itype = value; }
        }

        /// <summary>
        /// 资讯URL
        /// </summary>
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }

        /// <summary>
        /// 资讯图片URL
        /// </summary>
        public string sImgUrl
        {
            get { return _sImgUrl; }
            set { _sImgUrl = value; }
        }

        /// <summary>
        /// 关联股票
        /// </summary>
        public string sShares
        {
            // The related stocks are held in one string rather than a list, and this type does not
            // split it.
            get { return _sShares; }
            set { _sShares = value; }
        }

        /// <summary>
        /// 资讯阅读量
        /// </summary>
        public string sReadCount
        {
            // The read count is a string, not a number, and it is encoded as such under tag 18.
            get { return _sReadCount; }
            set { _sReadCount = value; }
        }

        public InformationSpiderNews()
        {
        }

        /// <summary>
        /// Writes all nineteen values in declaration order under tags 0 to 18; for example, sTitle
        /// goes under tag 7 and sReadCount under tag 18. ReadFrom must use the identical tag for
        /// each property, and a new property needs the next free tag, 19, on both sides and a line
        /// in Display.
        /// </summary>
        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iID, 0);
            _os.Write(iTID, 1);
            _os.Write(iSourceID, 2);
            _os.Write(iStatus, 3);
            _os.Write(iTopFlag, 4);
            _os.Write(sTopTime, 5);
            _os.Write(sEndToptime, 6);
            _os.Write(sTitle, 7);
            _os.Write(sAbstracts, 8);
            _os.Write(sContent, 9);
            _os.Write(sAuthor, 10);
            _os.Write(sSource, 11);
            _os.Write(sInformationTime, 12);
            _os.Write(iKind, 13);
            _os.Write(itype, 14);
            _os.Write(sUrl, 15);
            _os.Write(sImgUrl, 16);
            _os.Write(sShares, 17);
            _os.Write(sReadCount, 18);
        }

        /// <summary>
        /// Each Read receives the property's current value with its tag, and the result is assigned
        /// back. The line order follows WriteTo, but the tags are what tie each value to its
        /// property.
        /// </summary>
        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            iID = _is.Read(iID, 0, false);
            iTID = _is.Read(iTID, 1, false);
            iSourceID = _is.Read(iSourceID, 2, false);
            iStatus = _is.Read(iStatus, 3, false);
            iTopFlag = _is.Read(iTopFlag, 4, false);
            sTopTime = _is.Read(sTopTime, 5, false);
            sEndToptime = _is.Read(sEndToptime, 6, false);
            sTitle = _is.Read(sTitle, 7, false);
            sAbstracts = _is.Read(sAbstracts, 8, false);
            sContent = _is.Read(sContent, 9, false);
            sAuthor = _is.Read(sAuthor, 10, false);
            sSource = _is.Read(sSource, 11, false);
            sInformationTime = _is.Read(sInformationTime, 12, false);
            iKind = _is.Read(iKind, 13, false);
            itype = _is.Read(itype, 14, false);
            sUrl = _is.Read(sUrl, 15, false);
            sImgUrl = _is.Read(sImgUrl, 16, false);
            sShares = _is.Read(sShares, 17, false);
            sReadCount = _is.Read(sReadCount, 18, false);
        }

        /// <summary>
        /// Prints every property under its own name, in tag order, into the StringBuilder at the
        /// given _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iID, "iID");
            _ds.Display(iTID, "iTID");
            _ds.Display(iSourceID, "iSourceID");
            _ds.Display(iStatus, "iStatus");
            _ds.Display(iTopFlag, "iTopFlag");
            _ds.Display(sTopTime, "sTopTime");
            _ds.Display(sEndToptime, "sEndToptime");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sAbstracts, "sAbstracts");
            _ds.Display(sContent, "sContent");
            _ds.Display(sAuthor, "sAuthor");
            _ds.Display(sSource, "sSource");
            _ds.Display(sInformationTime, "sInformationTime");
            _ds.Display(iKind, "iKind");
            _ds.Display(itype, "itype");
            _ds.Display(sUrl, "sUrl");
            _ds.Display(sImgUrl, "sImgUrl");
            _ds.Display(sShares, "sShares");
            _ds.Display(sReadCount, "sReadCount");
        }

        #region Fileds
        /// <summary>
        /// The int fields start at 0 and every string field at string.Empty, so a new instance
        /// hands no null strings to WriteTo or Display.
        /// </summary>
        private int _iID;
        private int _iTID;
        private int _iSourceID;
        private int _iStatus;
        private int _iTopFlag;
        private string _sTopTime = string.Empty;
        private string _sEndToptime = string.Empty;
        private string _sTitle = string.Empty;
        private string _sAbstracts = string.Empty;
        private string _sContent = string.Empty;
        private string _sAuthor = string.Empty;
        private string _sSource = string.Empty;
        private string _sInformationTime = string.Empty;
        private int _iKind;
        private int _itype;
        private string _sUrl = string.Empty;
        private string _sImgUrl = string.Empty;
        private string _sShares = string.Empty;
        private string _sReadCount = string.Empty;

        #endregion
    }

    /// <summary>
    /// Paging request: iBeginID and iCount are written under tags 0 and 1, and iKind under tag 2.
    /// </summary>
    [ProtoContract]
    public sealed class InformationSpiderNewsListReq : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 分页起始位置
        /// </summary>
        public int iBeginID
        {
            get { return _iBeginID; }
            set { _iBeginID = value; }
        }

        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        /// <summary>
        /// 通告群  200每日扫描   201板块异动  202中立新闻  203负面新闻  204非自动  5高频资讯
        /// </summary>
        public int iKind
        {
            get { return _iKind; }
            set { _iKind = value; }
        }

        public InformationSpiderNewsListReq()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The tag order here is 0 for iBeginID, 1 for iCount and 2 for iKind; ReadFrom mirrors
            // it exactly.
            _os.Write(iBeginID, 0);
            _os.Write(iCount, 1);
            _os.Write(iKind, 2);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            iBeginID = _is.Read(iBeginID, 0, false);
            iCount = _is.Read(iCount, 1, false);
            iKind = _is.Read(iKind, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iBeginID, "iBeginID");
            _ds.Display(iCount, "iCount");
            _ds.Display(iKind, "iKind");
        }

        #region Fileds

        /// <summary>
        /// All three start at 0. Zero is not one of the kind codes listed on iKind, so a request
        /// sent without setting iKind carries a value outside that list.
        /// </summary>
        private int _iBeginID;
        private int _iCount;
        private int _iKind;

        #endregion
    }


    /// <summary>
    /// 系统通知
    /// </summary>
    [ProtoContract]
    public sealed class InformationSpiderNewsListRsp : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 用户系统通知数据
        /// </summary>
        public List<InformationSpiderNews> vtInformationSpiderNews
        {
            // The property exposes the field directly, so edits to the returned list change this
            // response.
            get { return _vtInformationSpiderNews; }
            set { _vtInformationSpiderNews = value; }
        }

        /// <summary>
        /// 通告信息总数
        /// </summary>
        public int iTotalCount
        {
            get { return _iTotalCount; }
            set { _iTotalCount = value; }
        }

        public InformationSpiderNewsListRsp()
        {
        }

        /// <summary>
        /// The list goes under tag 0 and the total under tag 1. iTotalCount is its own field and is
        /// not computed from the list, so the two can differ.
        /// </summary>
        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vtInformationSpiderNews, 0);
            _os.Write(iTotalCount, 1);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            // Decoding replaces the list reference with what Read returns for tag 0.
            vtInformationSpiderNews = _is.Read(vtInformationSpiderNews, 0, false);
            iTotalCount = _is.Read(iTotalCount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vtInformationSpiderNews, "vtInformationSpiderNews");
            _ds.Display(iTotalCount, "iTotalCount");
        }

        #region Fileds

        /// <summary>
        /// The list is null until set or decoded, while iTotalCount starts at 0.
        /// </summary>
        private List<InformationSpiderNews> _vtInformationSpiderNews;
        private int _iTotalCount;

        #endregion
    }

    /// <summary>
    /// Two-int request: iID goes under tag 0 and iKind under tag 1, and both are read back under
    /// the same tags.
    /// </summary>
    [ProtoContract]
    public sealed class InformationSpiderNewsReq : Core.Protocol.ProtocolStruct
    {
        /// <summary>
        /// 更新id  如全部更新 则设置为0
        /// </summary>
        public int iID
        {
            get { return _iID; }
            set { _iID = value; }
        }

        /// <summary>
        /// 通知类型  200每日扫描   201板块异动  202中立新闻  203负面新闻  204非自动
        /// </summary>
        public int iKind
        {
            get { return _iKind; }
            set { _iKind = value; }
        }

        public InformationSpiderNewsReq()
        {
        }

        public override void WriteTo(Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iID, 0);
            _os.Write(iKind, 1);
        }

        public override void ReadFrom(Core.Protocol.ProtocolDecodeStream _is)
        {
            iID = _is.Read(iID, 0, false);
            iKind = _is.Read(iKind, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iID, "iID");
            _ds.Display(iKind, "iKind");
        }

        #region Fileds

        /// <summary>
        /// Both start at 0, so a request that sets neither sends iID 0 and kind 0.
        /// </summary>
        private int _iID;
        private int _iKind;

        #endregion
    }
}
