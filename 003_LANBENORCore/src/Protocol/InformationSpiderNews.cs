/*
 * Holds one news item as nineteen integer and string fields and moves it to and from the tagged
 * protocol stream. WriteTo writes the fields under tags 0 through 18, and ReadFrom reads them back
 * under the same tags into the properties. Display appends each field with its name to a text
 * builder in that same order. WriteTo and ReadFrom share the tag numbers, so a tag change in one
 * has to be made in the other.
 */
using System;
using System.Text;

namespace LANBENOR.Core.Protocol 
{
    /// <summary>
    /// Derives from ProtocolStruct and overrides WriteTo, ReadFrom and Display; beyond mapping
    /// fields to tags it holds no logic.
    /// </summary>
    public sealed class InformationSpiderNews : ProtocolStruct
    {
        /// <summary>
        /// Integer fields start at zero until a property is set or ReadFrom assigns them.
        /// </summary>
        private int id;
        private int tid;
        private int sourceId;
        private int status;
        private int topFlag;
        /// <summary>
        /// String fields start as empty strings rather than null, so an instance written or
        /// displayed before any property is set carries empty text in each string tag.
        /// </summary>
        private string topTime = System.String.Empty;
        private string endTopTime = System.String.Empty;
        private string title = System.String.Empty;
        private string abstracts = System.String.Empty;
        private string content = System.String.Empty;
        private string author = System.String.Empty;
        private string source = System.String.Empty;
        private string informationTime = System.String.Empty;
        private int kind;
        private int type;
        private string url = System.String.Empty;
        private string imgUrl = System.String.Empty;
        /// <summary>
        /// Share and read totals are kept as text, so they travel as string values under tags 17
        /// and 18, not as integers.
        /// </summary>
        private string shares = System.String.Empty;
        private string readCount = System.String.Empty;

        public InformationSpiderNews() { }


        /// <summary>
        /// 编号
        /// </summary>
        public int iID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 频道ID
        /// </summary>
        public int iTID
        {
            get { return tid; }
            set { tid = value; }
        }
        /// <summary>
        /// 来源平台id
        /// </summary>
        public int iSourceID
        {
            get { return sourceId; }
            set { sourceId = value; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int iStatus
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 是否置顶
        /// </summary>
        public int iTopFlag
        {
            get { return topFlag; }
            set { topFlag = value; }
        }
        /// <summary>
        /// 置顶时间
        /// </summary>
        public string sTopTime
        {
            get { return topTime; }
            set { topTime = value; }
        }
        /// <summary>
        /// 停止置顶时间
        /// </summary>
        public string sEndToptime
        {
            get { return endTopTime; }
            set { endTopTime = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string sTitle
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// 摘要
        /// </summary>
        public string sAbstracts
        {
            get { return abstracts; }
            set { abstracts = value; }
        }
        /// <summary>
        /// 内容
        /// </summary>
        public string sContent
        {
            get { return content; }
            set { content = value; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string sAuthor
        {
            get { return author; }
            set { author = value; }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string sSource
        {
            get { return source; }
            set { source = value; }
        }
        /// <summary>
        /// Kept as text like the top times, and written under tag 12.
        /// </summary>
        public string sInformationTime
        {
            get { return informationTime; }
            set { informationTime = value; }
        }
        public int iKind
        {
            get { return kind; }
            set { kind = value; }
        }
        /// <summary>
        /// The lower-case name is also the literal label "itype" used in Display.
        /// </summary>
        public int itype
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 原文地址
        /// </summary>
        public string sUrl
        {
            get { return url; }
            set { url = value; }
        }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string sImgUrl
        {
            get { return imgUrl; }
            set { imgUrl = value; }
        }
        /// <summary>
        /// 转发总计
        /// </summary>
        public string sShares
        {
            get { return shares; }
            set { shares = value; }
        }
        /// <summary>
        /// 点击率
        /// </summary>
        public string sReadCount
        {
            get { return readCount; }
            set { readCount = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps es in a new ProtocolEncodeStream built from it, and every field below goes
            // through that wrapper.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each Write pairs a value with a tag number, and ReadFrom uses the same numbers.
            // Renumbering a field here alone would pair its value with a different field on
            // reading.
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

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the property's current value, the tag and false, and its result is
            // assigned back. The type of the value passed decides whether the int or the string
            // overload is chosen, so iID, an int, takes the int one.
            this.iID = _is.Read(this.iID, 0, false);
            this.iTID = _is.Read(this.iTID, 1, false);
            this.iSourceID = _is.Read(this.iSourceID, 2, false);
            this.iStatus = _is.Read(this.iStatus, 3, false);
            this.iTopFlag = _is.Read(this.iTopFlag, 4, false);
            // From tag 5 on the string fields are passed in, and their initial empty strings are
            // what a new instance hands to Read.
            this.sTopTime = _is.Read(this.sTopTime, 5, false);
            this.sEndToptime = _is.Read(this.sEndToptime, 6, false);
            this.sTitle = _is.Read(this.sTitle, 7, false);
            this.sAbstracts = _is.Read(this.sAbstracts, 8, false);
            this.sContent = _is.Read(this.sContent, 9, false);
            this.sAuthor = _is.Read(this.sAuthor, 10, false);
            this.sSource = _is.Read(this.sSource, 11, false);
            this.sInformationTime = _is.Read(this.sInformationTime, 12, false);
            // Tags 13 and 14 switch back to integers between the string runs, so the overload used
            // follows each property's type, not its position.
            this.iKind = _is.Read(this.iKind, 13, false);
            this.itype = _is.Read(this.itype, 14, false);
            this.sUrl = _is.Read(this.sUrl, 15, false);
            this.sImgUrl = _is.Read(this.sImgUrl, 16, false);
            this.sShares = _is.Read(this.sShares, 17, false);
            this.sReadCount = _is.Read(this.sReadCount, 18, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // A new displayer bound to the caller's builder and indent level is made on each call,
            // and each line below appends one named field.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            // The labels are literal strings, so renaming a property leaves its displayed label
            // unchanged.
            _ds.Display(this.iID, "iID");
            _ds.Display(this.iTID, "iTID");
            _ds.Display(this.iSourceID, "iSourceID");
            _ds.Display(this.iStatus, "iStatus");
            _ds.Display(this.iTopFlag, "iTopFlag");
            _ds.Display(this.sTopTime, "sTopTime");
            _ds.Display(this.sEndToptime, "sEndToptime");
            _ds.Display(this.sTitle, "sTitle");
            _ds.Display(this.sAbstracts, "sAbstracts");
            _ds.Display(this.sContent, "sContent");
            _ds.Display(this.sAuthor, "sAuthor");
            _ds.Display(this.sSource, "sSource");
            _ds.Display(this.sInformationTime, "sInformationTime");
            _ds.Display(this.iKind, "iKind");
            _ds.Display(this.itype, "itype");
            _ds.Display(this.sUrl, "sUrl");
            _ds.Display(this.sImgUrl, "sImgUrl");
            _ds.Display(this.sShares, "sShares");
            _ds.Display(this.sReadCount, "sReadCount");
        }

    }
}
