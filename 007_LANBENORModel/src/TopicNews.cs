/*
 * Defines the topic news messages. TopicNews is a flat news record of seven tagged fields, and
 * TopicNewsItem holds a single NewsDesc at tag 0. TopicNewsListReq and TopicNewsListRsp ask for
 * and return a topic's TopicNews list, and TopicSubDir pairs a name with a list of NewsDesc
 * records. Every class is a ProtocolStruct whose WriteTo, ReadFrom and Display walk its fields in
 * one tag order starting at 0. Strings start as string.Empty and lists or nested records as null,
 * so an unfilled message encodes empty text and hands null references to the encoder for its
 * collections.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///<summary>
    ///专题快讯新闻
    ///</summary> 
    public sealed class TopicNews : ProtocolStruct 
    {

        private string _sId = string.Empty;
        /// <summary>
        /// A 32-bit int; this code does not fix its unit or epoch.
        /// </summary>
        private int _iPublish;
        private string _sTitle = string.Empty;
        private string _sAbstract = string.Empty;
        private string _sSource = string.Empty;
        private string _sContent = string.Empty;
        private string _sUrl = string.Empty;

        public TopicNews()
        {
        }

        ///<summary>
        ///新闻id
        ///</summary> 
        public string sId 
        {
            get {
                return _sId;
            } 
            set {
                _sId = value;
            } 
        }

        ///<summary>
        ///发布时间
        ///</summary> 
        public int iPublish 
        {
            get {
                return _iPublish;
            } 
            set {
                _iPublish = value;
            } 
        }

        ///<summary>
        ///新闻标题
        ///</summary> 
        public string sTitle 
        {
            get {
                return _sTitle;
            } 
            set {
                _sTitle = value;
            } 
        }

        ///<summary>
        ///摘要,用于微信转发.分享.显示简介
        ///</summary> 
        public string sAbstract 
        {
            get {
                return _sAbstract;
            } 
            set {
                _sAbstract = value;
            } 
        }

        ///<summary>
        ///新闻来源
        ///</summary> 
        public string sSource 
        {
            get {
                return _sSource;
            } 
            set {
                _sSource = value;
            } 
        }

        ///<summary>
        ///新闻内容
        ///</summary> 
        public string sContent 
        {
            get {
                return _sContent;
            } 
            set {
                _sContent = value;
            } 
        }

        ///<summary>
        ///新闻链接
        ///</summary> 
        public string sUrl 
        {
            get {
                return _sUrl;
            } 
            set {
                _sUrl = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            // Writes tags 0 to 6 in declaration order; the blank line before sTitle leaves the
            // tags contiguous. ReadFrom must read the same seven tags with the same numbers.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(sId, 0);
            _os.Write(iPublish, 1);

            _os.Write(sTitle, 2);
            _os.Write(sAbstract, 3);
            _os.Write(sSource, 4);
            _os.Write(sContent, 5);
            _os.Write(sUrl, 6);
        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // Each Read gets the property's current value and the tag, and its result replaces the
            // property.
            sId = _is.Read(sId, 0, false);
            iPublish = _is.Read(iPublish, 1, false);
            sTitle = _is.Read(sTitle, 2, false);
            sAbstract = _is.Read(sAbstract, 3, false);
            sSource = _is.Read(sSource, 4, false);
            sContent = _is.Read(sContent, 5, false);
            sUrl = _is.Read(sUrl, 6, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sId, "sId");
            _ds.Display(iPublish, "iPublish");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(sAbstract, "sAbstract");
            _ds.Display(sSource, "sSource");
            _ds.Display(sContent, "sContent");
            _ds.Display(sUrl, "sUrl");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯新闻,需要兼容老接口的新闻列表格式,使得需要包裹一层
    ///</summary> 
    public sealed class TopicNewsItem : ProtocolStruct 
    {

        /// <summary>
        /// The only field, null until set or decoded.
        /// </summary>
        private NewsDesc _stNewsDesc = null;

        public TopicNewsItem()
        {
        }

        ///<summary>
        ///新闻详情,兼容老接口
        ///</summary> 
        public NewsDesc stNewsDesc 
        {
            get {
                return _stNewsDesc;
            } 
            set {
                _stNewsDesc = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            // The whole NewsDesc is encoded at tag 0, so its layout is the one NewsDesc's own
            // WriteTo produces.
            _os.Write(stNewsDesc, 0);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // Generic read at tag 0, so the existing stNewsDesc is not consulted.
            stNewsDesc = _is.Read<NewsDesc>(0, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(stNewsDesc, "stNewsDesc");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯新闻请求
    ///</summary> 
    public sealed class TopicNewsListReq : ProtocolStruct 
    {

        /// <summary>
        /// Unlike TopicListReq and TopicMessageListReq there is no start bound: sId is tag 0 and
        /// iEndTime tag 1, and both start empty or 0.
        /// </summary>
        private string _sId = string.Empty;
        private int _iEndTime;

        public TopicNewsListReq()
        {
        }

        ///<summary>
        ///专题ID
        ///</summary> 
        public string sId 
        {
            get {
                return _sId;
            } 
            set {
                _sId = value;
            } 
        }

        ///<summary>
        ///结束时间 unix 时间
        ///</summary> 
        public int iEndTime 
        {
            get {
                return _iEndTime;
            } 
            set {
                _iEndTime = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            // The tag order sId then iEndTime must match ReadFrom.
            _os.Write(sId, 0);
            _os.Write(iEndTime, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            sId = _is.Read(sId, 0, false);
            iEndTime = _is.Read(iEndTime, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sId, "sId");
            _ds.Display(iEndTime, "iEndTime");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯新闻回复
    ///</summary> 
    public sealed class TopicNewsListRsp : ProtocolStruct 
    {

        /// <summary>
        /// Null until set or decoded. Unlike TopicListRsp and TopicMessageListRsp, this response
        /// carries no bHasMore flag, so nothing here signals further pages.
        /// </summary>
        private List<TopicNews> _vTopicNews = null;

        public TopicNewsListRsp()
        {
        }

        ///<summary>
        ///专题快讯关联的新闻列表
        ///</summary> 
        public List<TopicNews> vTopicNews 
        {
            get {
                return _vTopicNews;
            } 
            set {
                _vTopicNews = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(vTopicNews, 0);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // The current list is passed in with tag 0 and replaced by the result.
            vTopicNews = _is.Read(vTopicNews, 0, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(vTopicNews, "vTopicNews");
            

        }

        #endregion


    }

    ///<summary>
    ///专题子模块
    ///</summary> 
    public sealed class TopicSubDir : ProtocolStruct 
    {

        /// <summary>
        /// A name at tag 0 and a list at tag 1. The list holds whole NewsDesc records, which are
        /// encoded through NewsDesc's own WriteTo.
        /// </summary>
        private string _sName = string.Empty;
        private List<NewsDesc> _vNewsIdList = null;

        public TopicSubDir()
        {
        }

        ///<summary>
        ///主题名称
        ///</summary> 
        public string sName 
        {
            get {
                return _sName;
            } 
            set {
                _sName = value;
            } 
        }

        ///<summary>
        ///新闻ID列表
        ///</summary> 
        public List<NewsDesc> vNewsIdList 
        {
            get {
                return _vNewsIdList;
            } 
            set {
                _vNewsIdList = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(sName, 0);
            _os.Write(vNewsIdList, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // Reads back the same two tags in the order WriteTo wrote them.
            sName = _is.Read(sName, 0, false);
            vNewsIdList = _is.Read(vNewsIdList, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sName, "sName");
            _ds.Display(vNewsIdList, "vNewsIdList");
            

        }

        #endregion


    }
}
