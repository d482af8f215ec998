/*
 * Defines message structures that are encoded into and decoded from a tagged stream: news articles
 * and pages, report records, request and response pairs that carry byte payloads, a terminal
 * operation result, and daily lists of security policy entries. Each class derives from
 * ProtocolStruct and keeps its values in private fields behind plain get/set properties. WriteTo
 * sends each property to the encode stream under a numeric tag, ReadFrom reads the same tags back
 * into the properties, and Display appends each value with its label at a given indent level.
 * Nested structs and lists go through the generic overloads of the same calls. No state is shared
 * between classes. An instance is built with its parameterless constructor and then filled, either
 * through the setters or by ReadFrom.
 */
using System.Text;

using LANBENOR.Core.Protocol;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// Pairs an article id with one TiriSmartPageInfo and is the element type of the list in
    /// TiriNewsArticleRsp. Both of its tags are read with the flag set to true, while most reads in
    /// this file pass false.
    /// </summary>
    public sealed class TiriNewsArticle : ProtocolStruct
    {
        private string articleId = string.Empty;
        /// <summary>
        /// Has no initializer, so it stays null until it is set or read. WriteTo passes whatever is
        /// held here, null included.
        /// </summary>
        private TiriSmartPageInfo smartPage;

        public TiriNewsArticle() { }

        public string sArticleId
        {
            get
            {
                return this.articleId;
            }
            set
            {
                this.articleId = value;
            }
        }

        public TiriSmartPageInfo stSmartPage
        {
            get
            {
                return this.smartPage;
            }
            set
            {
                this.smartPage = value;
            }
        }

        /// <summary>
        /// Writes tag 0 and then tag 1 through a new ProtocolEncodeStream built from es. These tag
        /// numbers must match the ones used in ReadFrom, because the tag is what pairs a written
        /// value with the property it is read back into.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sArticleId, 0);
            stream.Write(this.stSmartPage, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current value is handed to Read and the result is assigned back, so on a fresh
            // instance the call receives string.Empty.
            this.sArticleId = _is.Read(this.sArticleId, 0, true);
            // The nested struct is read with the generic overload that takes no current value, so
            // the existing stSmartPage is not passed in and the result replaces it outright.
            this.stSmartPage = _is.Read<TiriSmartPageInfo>(1, true);
        }

        /// <summary>
        /// Appends both fields with their labels, in tag order, at the given indent level. The
        /// nested page goes through the generic Display overload.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sArticleId, "sArticleId");
            displayer.Display<TiriSmartPageInfo>(this.stSmartPage, "stSmartPage");
        }
    }
    /// <summary>
    /// Holds a widget id under tag 0 and a list of article id strings under tag 1. Both are read
    /// with the flag set to false.
    /// </summary>
    public sealed class TiriNewsArticleReq : ProtocolStruct
    {
        private int widgetId = 0;
        /// <summary>
        /// Starts as null. The setter stores the caller's list reference rather than a copy, so
        /// later changes to that list show through vcArticleId and are what WriteTo encodes.
        /// </summary>
        private List<string> articleIds;

        public TiriNewsArticleReq() { }

        public int iWidgetId
        {
            get
            {
                return this.widgetId;
            }
            set
            {
                this.widgetId = value;
            }
        }

        public List<string> vcArticleId
        {
            get
            {
                return this.articleIds;
            }
            set
            {
                this.articleIds = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iWidgetId, 0);
            // The list goes through the generic Write<string>. Its tag 1 must stay in step with
            // the tag 1 used in ReadFrom.
            stream.Write<string>(this.vcArticleId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iWidgetId = _is.Read(this.iWidgetId, 0, false);
            // The existing list reference, null on a fresh instance, is passed into Read, and the
            // returned value replaces it.
            this.vcArticleId = _is.Read<string>(this.vcArticleId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iWidgetId, "iWidgetId");
            displayer.Display<string>(this.vcArticleId, "vcArticleId");
        }

    }
    /// <summary>
    /// Holds an int return code under tag 0 and a list of TiriNewsArticle under tag 1. Each element
    /// carries its own tags 0 and 1, which are numbered within TiriNewsArticle and not within this
    /// struct.
    /// </summary>
    public sealed class TiriNewsArticleRsp : ProtocolStruct
    {
        /// <summary>
        /// Defaults to 0. The code gives no meaning to any particular value.
        /// </summary>
        private int rtnCode = 0;
        private List<TiriNewsArticle> newsArticles;

        public TiriNewsArticleRsp() { }

        public int iRtnCode
        {
            get
            {
                return this.rtnCode;
            }
            set
            {
                this.rtnCode = value;
            }
        }

        public List<TiriNewsArticle> vcNewsArticle
        {
            get
            {
                return this.newsArticles;
            }
            set
            {
                this.newsArticles = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iRtnCode, 0);
            // The list is written with the generic overload typed to TiriNewsArticle, and ReadFrom
            // reads tag 1 with that same element type.
            stream.Write<TiriNewsArticle>(this.vcNewsArticle, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRtnCode = _is.Read(this.iRtnCode, 0, false);
            // Replaces the list with whatever Read returns for tag 1. The previous reference is
            // only handed in as the current value.
            this.vcNewsArticle = _is.Read<TiriNewsArticle>(this.vcNewsArticle, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iRtnCode, "iRtnCode");
            displayer.Display<TiriNewsArticle>(this.vcNewsArticle, "vcNewsArticle");
        }
    }
    /// <summary>
    /// Holds a widget id under tag 0 and a list of TiriNewsPageInfo under tag 1. Apart from the
    /// element type, this is the same shape as TiriNewsArticleReq.
    /// </summary>
    public sealed class TiriNewsPage : ProtocolStruct
    {
        private int widgetId = 0;
        /// <summary>
        /// Starts as null until it is assigned or read. The setter keeps the caller's reference.
        /// </summary>
        private List<TiriNewsPageInfo> newsPageInfos;

        public TiriNewsPage() { }

        public int iWidgetId
        {
            get
            {
                return this.widgetId;
            }
            set
            {
                this.widgetId = value;
            }
        }

        public List<TiriNewsPageInfo> vcTiriNewsPageInfo
        {
            get
            {
                return this.newsPageInfos;
            }
            set
            {
                this.newsPageInfos = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iWidgetId, 0);
            // The tag numbers here must match ReadFrom, where tag 1 is read back with the same
            // TiriNewsPageInfo element type.
            stream.Write<TiriNewsPageInfo>(this.vcTiriNewsPageInfo, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iWidgetId = _is.Read(this.iWidgetId, 0, false);
            this.vcTiriNewsPageInfo = _is.Read<TiriNewsPageInfo>(this.vcTiriNewsPageInfo, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iWidgetId, "iWidgetId");
            displayer.Display<TiriNewsPageInfo>(this.vcTiriNewsPageInfo, "vcTiriNewsPageInfo");
        }
    }
    /// <summary>
    /// Holds three strings and an int under tags 0 to 3, all read with the flag set to false. iTime
    /// is an int here, while the similarly named sTime in TiriSmartPageInfo is a string; the code
    /// gives no unit for it.
    /// </summary>
    public sealed class TiriNewsPageInfo : ProtocolStruct
    {
        private string newsTitle = string.Empty;
        private string url = string.Empty;
        private string source = string.Empty;
        /// <summary>
        /// Starts at 0 and is written last, under tag 3.
        /// </summary>
        private int time = 0;

        public TiriNewsPageInfo() { }

        public string sNewsTitle
        {
            get
            {
                return this.newsTitle;
            }
            set
            {
                this.newsTitle = value;
            }
        }

        public string sUrl
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string sSource
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

        public int iTime
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        /// <summary>
        /// Writes the four fields in tag order 0 to 3, matching the sequence read back in ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sNewsTitle, 0);
            stream.Write(this.sUrl, 1);
            stream.Write(this.sSource, 2);
            stream.Write(this.iTime, 3);
        }

        /// <summary>
        /// Every property is reassigned from Read, so after this call each one holds what Read
        /// returned for its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sNewsTitle = _is.Read(this.sNewsTitle, 0, false);
            this.sUrl = _is.Read(this.sUrl, 1, false);
            this.sSource = _is.Read(this.sSource, 2, false);
            this.iTime = _is.Read(this.iTime, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sNewsTitle, "sNewsTitle");
            displayer.Display(this.sUrl, "sUrl");
            displayer.Display(this.sSource, "sSource");
            displayer.Display(this.iTime, "iTime");
        }
    }
    /// <summary>
    /// Holds nine fields under tags 0 to 8, all read with the flag set to false. The private fields
    /// are declared in a different order from the tags: scene comes before guid, yet sGUID is tag 7
    /// and iScene is tag 8. Only the tag numbers in WriteTo and ReadFrom decide the layout.
    /// </summary>
    public sealed class TiriReportInfo : ProtocolStruct
    {
        private string sessionId = string.Empty;
        private string oStr = string.Empty;
        private string dst = string.Empty;
        private int opCmd = 0;
        /// <summary>
        /// Starts as true, while every other field in this struct starts at 0 or string.Empty.
        /// </summary>
        private bool isGood = true;
        private int matchType = 0;
        private string matchStr = string.Empty;
        private int scene = 0;
        private string guid = string.Empty;

        public TiriReportInfo() { }

        public string sSessionID
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                this.sessionId = value;
            }
        }

        public string sOStr
        {
            get
            {
                return this.oStr;
            }
            set
            {
                this.oStr = value;
            }
        }

        public string sDst
        {
            get
            {
                return this.dst;
            }
            set
            {
                this.dst = value;
            }
        }

        public int iOpCMD
        {
            get
            {
                return this.opCmd;
            }
            set
            {
                this.opCmd = value;
            }
        }

        public bool bIsGood
        {
            get
            {
                return this.isGood;
            }
            set
            {
                this.isGood = value;
            }
        }

        /// <summary>
        /// A plain int with no enum behind it, so any value passes through the setter and the
        /// stream unchanged.
        /// </summary>
        public int eMatchType
        {
            get
            {
                return this.matchType;
            }
            set
            {
                this.matchType = value;
            }
        }

        public string sMatchStr
        {
            get
            {
                return this.matchStr;
            }
            set
            {
                this.matchStr = value;
            }
        }

        public string sGUID
        {
            get
            {
                return this.guid;
            }
            set
            {
                this.guid = value;
            }
        }

        public int iScene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
            }
        }

        /// <summary>
        /// Writes tags 0 to 8 in order. Reordering these lines does not change the tags, but
        /// changing a tag number here without changing it in ReadFrom would send the value to a
        /// different property on read.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sSessionID, 0);
            stream.Write(this.sOStr, 1);
            stream.Write(this.sDst, 2);
            stream.Write(this.iOpCMD, 3);
            stream.Write(this.bIsGood, 4);
            stream.Write(this.eMatchType, 5);
            stream.Write(this.sMatchStr, 6);
            stream.Write(this.sGUID, 7);
            stream.Write(this.iScene, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sSessionID = _is.Read(this.sSessionID, 0, false);
            this.sOStr = _is.Read(this.sOStr, 1, false);
            this.sDst = _is.Read(this.sDst, 2, false);
            this.iOpCMD = _is.Read(this.iOpCMD, 3, false);
            // Goes through the object overload of Read and unboxes the result. If Read returns
            // something other than a bool, the cast throws InvalidCastException, and a null result
            // throws NullReferenceException.
            this.bIsGood = (bool)_is.Read((object)this.bIsGood, 4, false);
            this.eMatchType = _is.Read(this.eMatchType, 5, false);
            this.sMatchStr = _is.Read(this.sMatchStr, 6, false);
            this.sGUID = _is.Read(this.sGUID, 7, false);
            this.iScene = _is.Read(this.iScene, 8, false);
        }

        /// <summary>
        /// Lists all nine fields in tag order, with labels that match the property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sSessionID, "sSessionID");
            displayer.Display(this.sOStr, "sOStr");
            displayer.Display(this.sDst, "sDst");
            displayer.Display(this.iOpCMD, "iOpCMD");
            displayer.Display(this.bIsGood, "bIsGood");
            displayer.Display(this.eMatchType, "eMatchType");
            displayer.Display(this.sMatchStr, "sMatchStr");
            displayer.Display(this.sGUID, "sGUID");
            displayer.Display(this.iScene, "iScene");
        }

    }
    /// <summary>
    /// Holds a scene, guid, session id, three int codes, a byte payload and a version under tags 0
    /// to 7. The guid field is declared first, but iScene takes tag 0.
    /// </summary>
    public sealed class TiriReq : ProtocolStruct
    {
        private string guid = string.Empty;
        private string sessionId = string.Empty;
        private int scene = 0;
        private int precision = 0;
        private int rate = 0;
        private int compressCode = 0;
        /// <summary>
        /// Has no initializer, so it is null until set. The setter stores the array reference, not
        /// a copy, so changes made to the caller's array after assignment are what WriteTo encodes.
        /// </summary>
        private byte[] data;
        private int version = 0;

        public TiriReq() { }

        public int iScene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
            }
        }

        public string sGUID
        {
            get
            {
                return this.guid;
            }
            set
            {
                this.guid = value;
            }
        }

        public string sSessionID
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                this.sessionId = value;
            }
        }

        /// <summary>
        /// ePrecision, eRate and eCompressCode are plain ints. No enum limits their values in this
        /// code.
        /// </summary>
        public int ePrecision
        {
            get
            {
                return this.precision;
            }
            set
            {
                this.precision = value;
            }
        }

        public int eRate
        {
            get
            {
                return this.rate;
            }
            set
            {
                this.rate = value;
            }
        }

        public int eCompressCode
        {
            get
            {
                return this.compressCode;
            }
            set
            {
                this.compressCode = value;
            }
        }

        public byte[] vcData
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }
        
        public int iVersion
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iScene, 0);
            stream.Write(this.sGUID, 1);
            stream.Write(this.sSessionID, 2);
            stream.Write(this.ePrecision, 3);
            stream.Write(this.eRate, 4);
            stream.Write(this.eCompressCode, 5);
            // The payload is written as tag 6, between the compression code and the version.
            // ReadFrom reads it back at the same position.
            stream.Write(this.vcData, 6);
            stream.Write(this.iVersion, 7);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iScene = _is.Read(this.iScene, 0, false);
            this.sGUID = _is.Read(this.sGUID, 1, false);
            this.sSessionID = _is.Read(this.sSessionID, 2, false);
            this.ePrecision = _is.Read(this.ePrecision, 3, false);
            this.eRate = _is.Read(this.eRate, 4, false);
            this.eCompressCode = _is.Read(this.eCompressCode, 5, false);
            // The current array, null on a fresh instance, is passed in, and the returned array
            // replaces it.
            this.vcData = _is.Read(this.vcData, 6, false);
            this.iVersion = _is.Read(this.iVersion, 7, false);
        }

        /// <summary>
        /// Shows the fields in tag order. The byte array goes through the plain Display overload,
        /// not a generic one.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iScene, "iScene");
            displayer.Display(this.sGUID, "sGUID");
            displayer.Display(this.sSessionID, "sSessionID");
            displayer.Display(this.ePrecision, "ePrecision");
            displayer.Display(this.eRate, "eRate");
            displayer.Display(this.eCompressCode, "eCompressCode");
            displayer.Display(this.vcData, "vcData");
            displayer.Display(this.iVersion, "iVersion");
        }
    }
    /// <summary>
    /// Holds nine fields under tags 0 to 8. iOpCMD takes tag 0 even though resStr is declared
    /// first. sOStr and sSessionID share names with TiriReportInfo properties but sit at tags 2 and
    /// 3 here, versus 1 and 0 there, so the two structs do not line up tag for tag.
    /// </summary>
    public sealed class TiriRsp : ProtocolStruct
    {
        private string resStr = string.Empty;
        private string oStr = string.Empty;
        private string sessionId = string.Empty;
        private int opCmd = 0;
        private int scene = 0;
        private int version = 0;
        /// <summary>
        /// A byte array with no initializer, so it is null until set or read. It is written under
        /// tag 6.
        /// </summary>
        private byte[] resVec;
        /// <summary>
        /// readStr and popStr are the last two fields, tags 7 and 8, and both default to
        /// string.Empty.
        /// </summary>
        private string readStr = string.Empty;
        private string popStr = string.Empty;

        public TiriRsp() { }

        public int iOpCMD
        {
            get
            {
                return this.opCmd;
            }
            set
            {
                this.opCmd = value;
            }
        }

        public string sResStr
        {
            get
            {
                return this.resStr;
            }
            set
            {
                this.resStr = value;
            }
        }

        public string sOStr
        {
            get
            {
                return this.oStr;
            }
            set
            {
                this.oStr = value;
            }
        }

        public string sSessionID
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                this.sessionId = value;
            }
        }

        public int iScene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
            }
        }

        public int iVersion
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public byte[] vcResVec
        {
            get
            {
                return this.resVec;
            }
            set
            {
                this.resVec = value;
            }
        }

        public string sReadStr
        {
            get
            {
                return this.readStr;
            }
            set
            {
                this.readStr = value;
            }
        }

        public string sPopStr
        {
            get
            {
                return this.popStr;
            }
            set
            {
                this.popStr = value;
            }
        }



        /// <summary>
        /// Writes tags 0 to 8 in the same order that ReadFrom reads them.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iOpCMD, 0);
            stream.Write(this.sResStr, 1);
            stream.Write(this.sOStr, 2);
            stream.Write(this.sSessionID, 3);
            stream.Write(this.iScene, 4);
            stream.Write(this.iVersion, 5);
            stream.Write(this.vcResVec, 6);
            stream.Write(this.sReadStr, 7);
            stream.Write(this.sPopStr, 8);
        }

        /// <summary>
        /// Each Read receives the current value and returns the value to store. Tags 0 to 8 here
        /// mirror WriteTo one for one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iOpCMD = _is.Read(this.iOpCMD, 0, false);
            this.sResStr = _is.Read(this.sResStr, 1, false);
            this.sOStr = _is.Read(this.sOStr, 2, false);
            this.sSessionID = _is.Read(this.sSessionID, 3, false);
            this.iScene = _is.Read(this.iScene, 4, false);
            this.iVersion = _is.Read(this.iVersion, 5, false);
            this.vcResVec = _is.Read(this.vcResVec, 6, false);
            this.sReadStr = _is.Read(this.sReadStr, 7, false);
            this.sPopStr = _is.Read(this.sPopStr, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iOpCMD, "iOpCMD");
            displayer.Display(this.sResStr, "sResStr");
            displayer.Display(this.sOStr, "sOStr");
            displayer.Display(this.sSessionID, "sSessionID");
            displayer.Display(this.iScene, "iScene");
            displayer.Display(this.iVersion, "iVersion");
            displayer.Display(this.vcResVec, "vcResVec");
            displayer.Display(this.sReadStr, "sReadStr");
            displayer.Display(this.sPopStr, "sPopStr");
        }
    }
    /// <summary>
    /// Holds nine fields under tags 0 to 8, with two byte arrays: vLBSKeyData at tag 5 and vcParam
    /// at tag 8. sParam is a string at tag 6 and is a separate value from vcParam.
    /// </summary>
    public sealed class TiriSecondReq : ProtocolStruct
    {
        private string guid = string.Empty;
        private string sessionId = string.Empty;
        private string oStr = string.Empty;
        private string param = string.Empty;
        private int scene = 0;
        private int opCmd = 0;
        /// <summary>
        /// Null until set. The reference is stored as given and written under tag 5.
        /// </summary>
        private byte[] lbsKeyData;
        private int version = 0;
        /// <summary>
        /// Backs vcParam, not sParam. sParam is backed by the string field param above it.
        /// </summary>
        private byte[] paramData;

        public TiriSecondReq() { }

        public int iScene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
            }
        }

        public string sGUID
        {
            get
            {
                return this.guid;
            }
            set
            {
                this.guid = value;
            }
        }

        public string sSessionID
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                this.sessionId = value;
            }
        }

        public int iOpCmd
        {
            get
            {
                return this.opCmd;
            }
            set
            {
                this.opCmd = value;
            }
        }

        public string sOStr
        {
            get
            {
                return this.oStr;
            }
            set
            {
                this.oStr = value;
            }
        }

        public byte[] vLBSKeyData
        {
            get
            {
                return this.lbsKeyData;
            }
            set
            {
                this.lbsKeyData = value;
            }
        }

        public string sParam
        {
            get
            {
                return this.param;
            }
            set
            {
                this.param = value;
            }
        }

        public int iVersion
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }

        public byte[] vcParam
        {
            get
            {
                return this.paramData;
            }
            set
            {
                this.paramData = value;
            }
        }

        /// <summary>
        /// Writes the fields in tag order. The two byte arrays go through the same non-generic
        /// Write used for the strings and ints.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iScene, 0);
            stream.Write(this.sGUID, 1);
            stream.Write(this.sSessionID, 2);
            stream.Write(this.iOpCmd, 3);
            stream.Write(this.sOStr, 4);
            stream.Write(this.vLBSKeyData, 5);
            stream.Write(this.sParam, 6);
            stream.Write(this.iVersion, 7);
            stream.Write(this.vcParam, 8);
        }

        /// <summary>
        /// All nine reads pass false as the flag, and each property is replaced by what Read
        /// returns for its tag.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iScene = _is.Read(this.iScene, 0, false);
            this.sGUID = _is.Read(this.sGUID, 1, false);
            this.sSessionID = _is.Read(this.sSessionID, 2, false);
            this.iOpCmd = _is.Read(this.iOpCmd, 3, false);
            this.sOStr = _is.Read(this.sOStr, 4, false);
            this.vLBSKeyData = _is.Read(this.vLBSKeyData, 5, false);
            this.sParam = _is.Read(this.sParam, 6, false);
            this.iVersion = _is.Read(this.iVersion, 7, false);
            this.vcParam = _is.Read(this.vcParam, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iScene, "iScene");
            displayer.Display(this.sGUID, "sGUID");
            displayer.Display(this.sSessionID, "sSessionID");
            displayer.Display(this.iOpCmd, "iOpCmd");
            displayer.Display(this.sOStr, "sOStr");
            displayer.Display(this.vLBSKeyData, "vLBSKeyData");
            displayer.Display(this.sParam, "sParam");
            displayer.Display(this.iVersion, "iVersion");
            displayer.Display(this.vcParam, "vcParam");
        }
    }
    /// <summary>
    /// Holds five strings under tags 0 to 4 and is nested inside TiriNewsArticle. sTitle and
    /// sContent are read with the flag set to true and the other three with false, the only struct
    /// in this file that mixes the two.
    /// </summary>
    public sealed class TiriSmartPageInfo : ProtocolStruct
    {
        private string url = string.Empty;
        private string title = string.Empty;
        private string content = string.Empty;
        /// <summary>
        /// The time is kept as a string here, unlike the int iTime in TiriNewsPageInfo.
        /// </summary>
        private string time = string.Empty;
        private string author = string.Empty;

        public TiriSmartPageInfo() { }

        public string sUrl
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }

        public string sTitle
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string sContent
        {
            get
            {
                return this.content;
            }
            set
            {
                this.content = value;
            }
        }

        public string sTime
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        public string sAuthor
        {
            get
            {
                return this.author;
            }
            set
            {
                this.author = value;
            }
        }


        /// <summary>
        /// Writes the five strings in tag order 0 to 4, matching ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sUrl, 0);
            stream.Write(this.sTitle, 1);
            stream.Write(this.sContent, 2);
            stream.Write(this.sTime, 3);
            stream.Write(this.sAuthor, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sUrl = _is.Read(this.sUrl, 0, false);
            // Tags 1 and 2 pass true as the last argument, while tags 0, 3 and 4 pass false.
            this.sTitle = _is.Read(this.sTitle, 1, true);
            this.sContent = _is.Read(this.sContent, 2, true);
            this.sTime = _is.Read(this.sTime, 3, false);
            this.sAuthor = _is.Read(this.sAuthor, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sUrl, "sUrl");
            displayer.Display(this.sTitle, "sTitle");
            displayer.Display(this.sContent, "sContent");
            displayer.Display(this.sTime, "sTime");
            displayer.Display(this.sAuthor, "sAuthor");
        }
    }
    /// <summary>
    /// Holds a guid, session id, scene and an int operation result under tags 0 to 3. These carry
    /// the same names as the TiriReq properties but take different tags; iScene is tag 0 there and
    /// tag 2 here.
    /// </summary>
    public sealed class TiriTerminalOperReq : ProtocolStruct
    {
        private string guid = string.Empty;
        private string sessionId = string.Empty;
        private int scene = 0;
        /// <summary>
        /// Starts at 0 and is written last, under tag 3. The code attaches no meaning to its
        /// values.
        /// </summary>
        private int operRes = 0;

        public TiriTerminalOperReq() { }

        public string sGUID
        {
            get
            {
                return this.guid;
            }
            set
            {
                this.guid = value;
            }
        }

        public string sSessionID
        {
            get
            {
                return this.sessionId;
            }
            set
            {
                this.sessionId = value;
            }
        }

        public int iScene
        {
            get
            {
                return this.scene;
            }
            set
            {
                this.scene = value;
            }
        }

        public int iOperRes
        {
            get
            {
                return this.operRes;
            }
            set
            {
                this.operRes = value;
            }
        }

        /// <summary>
        /// Writes tags 0 to 3 in order, and ReadFrom reads the same tags back into the same
        /// properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.sGUID, 0);
            stream.Write(this.sSessionID, 1);
            stream.Write(this.iScene, 2);
            stream.Write(this.iOperRes, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sGUID = _is.Read(this.sGUID, 0, false);
            this.sSessionID = _is.Read(this.sSessionID, 1, false);
            this.iScene = _is.Read(this.iScene, 2, false);
            this.iOperRes = _is.Read(this.iOperRes, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sGUID, "sGUID");
            displayer.Display(this.sSessionID, "sSessionID");
            displayer.Display(this.iScene, "iScene");
            displayer.Display(this.iOperRes, "iOperRes");
        }

    }
    /// <summary>
    /// Holds an int date under tag 0 and a list of SecPolicyNXInfo under tag 1.
    /// TodayNSecPolicyNXInfoRsp writes the same tags with the same types, so only the class and
    /// property names tell the two apart.
    /// </summary>
    public sealed class TodayDurSecPolicyNXInfoRsp : ProtocolStruct
    {
        /// <summary>
        /// A plain int. The code fixes no format for it.
        /// </summary>
        private int date = 0;
        /// <summary>
        /// Null until assigned or read, and the setter keeps the caller's list reference.
        /// </summary>
        private List<SecPolicyNXInfo> durNSecPolicies;

        public TodayDurSecPolicyNXInfoRsp() { }

        public int iDate
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        public List<SecPolicyNXInfo> vDurNSecPolicy
        {
            get
            {
                return this.durNSecPolicies;
            }
            set
            {
                this.durNSecPolicies = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iDate, 0);
            // Tag 1 carries the list through the generic Write typed to SecPolicyNXInfo, and
            // ReadFrom uses the same tag and element type.
            stream.Write<SecPolicyNXInfo>(this.vDurNSecPolicy, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
            this.vDurNSecPolicy = _is.Read<SecPolicyNXInfo>(this.vDurNSecPolicy, 1, false);
        }

        /// <summary>
        /// Shows the date and then the list, in tag order, with the list going through the generic
        /// Display overload.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iDate, "iDate");
            displayer.Display<SecPolicyNXInfo>(this.vDurNSecPolicy, "vDurNSecPolicy");
        }
    }
    /// <summary>
    /// Holds an int date under tag 0 and a list of SecPolicyNXInfo under tag 1, read with the flag
    /// set to false.
    /// </summary>
    public sealed class TodayNSecPolicyNXInfoRsp : ProtocolStruct
    {
        private int date = 0;
        /// <summary>
        /// Starts as null until assigned or read. The setter stores the reference it is given.
        /// </summary>
        private List<SecPolicyNXInfo> nSecPolicies;

        public TodayNSecPolicyNXInfoRsp() { }

        public int iDate
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        public List<SecPolicyNXInfo> vNSecPolicy
        {
            get
            {
                return this.nSecPolicies;
            }
            set
            {
                this.nSecPolicies = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iDate, 0);
            stream.Write<SecPolicyNXInfo>(this.vNSecPolicy, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
            // The existing list reference is passed in and replaced by what Read returns for tag
            // 1.
            this.vNSecPolicy = _is.Read<SecPolicyNXInfo>(this.vNSecPolicy, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iDate, "iDate");
            displayer.Display<SecPolicyNXInfo>(this.vNSecPolicy, "vNSecPolicy");
        }
    }
    /// <summary>
    /// Holds an int date under tag 0 and two lists of SecPolicyDKInfoByCode: vDSecPolicy at tag 1
    /// and vKSecPolicy at tag 2. Both lists share one element type, so swapping their tags in
    /// WriteTo or ReadFrom would still compile but would put each list's data into the other
    /// property.
    /// </summary>
    public sealed class TodaySecPolicyDKInfoRsp : ProtocolStruct
    {
        private int date = 0;
        private List<SecPolicyDKInfoByCode> dSecPolicies;
        /// <summary>
        /// Like dSecPolicies, starts as null and keeps the caller's reference when set.
        /// </summary>
        private List<SecPolicyDKInfoByCode> kSecPolicies;

        public TodaySecPolicyDKInfoRsp() { }

        public int iDate
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        public List<SecPolicyDKInfoByCode> vDSecPolicy
        {
            get
            {
                return this.dSecPolicies;
            }
            set
            {
                this.dSecPolicies = value;
            }
        }

        public List<SecPolicyDKInfoByCode> vKSecPolicy
        {
            get
            {
                return this.kSecPolicies;
            }
            set
            {
                this.kSecPolicies = value;
            }
        }

        /// <summary>
        /// Writes the date, then the D list, then the K list, under tags 0, 1 and 2.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(this.iDate, 0);
            stream.Write<SecPolicyDKInfoByCode>(this.vDSecPolicy, 1);
            stream.Write<SecPolicyDKInfoByCode>(this.vKSecPolicy, 2);
        }

        /// <summary>
        /// All three reads pass false as the flag. Each list is handed in as its current value and
        /// replaced by the result.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
            this.vDSecPolicy = _is.Read<SecPolicyDKInfoByCode>(this.vDSecPolicy, 1, false);
            this.vKSecPolicy = _is.Read<SecPolicyDKInfoByCode>(this.vKSecPolicy, 2, false);
        }

        /// <summary>
        /// Shows the three fields in tag order, with both lists going through the generic overload
        /// typed to SecPolicyDKInfoByCode.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iDate, "iDate");
            displayer.Display<SecPolicyDKInfoByCode>(this.vDSecPolicy, "vDSecPolicy");
            displayer.Display<SecPolicyDKInfoByCode>(this.vKSecPolicy, "vKSecPolicy");
        }
    }
}
