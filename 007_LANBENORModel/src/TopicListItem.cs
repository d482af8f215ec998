/*
 * Defines the messages for topic lists and topic flash messages. There are request and response
 * pairs for the topic list, for one message's detail and for one topic's message list, plus the
 * TopicListItem and TopicMessage records those responses carry. Each class is a ProtocolStruct
 * whose WriteTo, ReadFrom and Display visit the same fields in the same order, keyed by integer
 * tags starting at 0. Nested records and lists are handed straight to the stream, so a
 * TopicListRsp holds TopicListItems, and each item may hold StockRela lists and a TopicMessage.
 * Both paged responses start with bHasMore true, so a freshly built response claims more results
 * until it is set or decoded.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    ///<summary>
    ///专题列表项
    ///</summary> 
    public sealed class TopicListItem : ProtocolStruct 
    {

        /// <summary>
        /// String fields start as string.Empty, while the list and the nested message start as
        /// null. A freshly built item therefore encodes empty text at tags 0–2 and gives the
        /// encoder null references at tags 4 and 5.
        /// </summary>
        private string _sId = string.Empty;
        private string _sName = string.Empty;
        private string _sDescription = string.Empty;
        /// <summary>
        /// Held in a signed 32-bit int, so no value above int.MaxValue (2147483647) can be stored
        /// here.
        /// </summary>
        private int _iTimestamp;
        private List<StockRela> _vStockRela = null;
        private TopicMessage _stTopicMessage = null;

        public TopicListItem()
        {
        }

        ///<summary>
        ///主题ID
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
        ///专题名称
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
        ///专题描述
        ///</summary> 
        public string sDescription 
        {
            get {
                return _sDescription;
            } 
            set {
                _sDescription = value;
            } 
        }

        ///<summary>
        ///专题最新时间 unix时间戳
        ///</summary> 
        public int iTimestamp 
        {
            get {
                return _iTimestamp;
            } 
            set {
                _iTimestamp = value;
            } 
        }

        ///<summary>
        ///专题相关标的
        ///</summary> 
        public List<StockRela> vStockRela 
        {
            get {
                return _vStockRela;
            } 
            set {
                _vStockRela = value;
            } 
        }

        ///<summary>
        ///专题最新快讯
        ///</summary> 
        public TopicMessage stTopicMessage 
        {
            get {
                return _stTopicMessage;
            } 
            set {
                _stTopicMessage = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            // Wraps the caller's stream in a new ProtocolEncodeStream and writes every field under
            // its own tag. Each tag must stay identical to the one ReadFrom uses for the same
            // field, or values will not round-trip.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(sId, 0);
            _os.Write(sName, 1);
            _os.Write(sDescription, 2);
            _os.Write(iTimestamp, 3);
            _os.Write(vStockRela, 4);
            // The nested message is passed whole, so its own WriteTo layout (tags 0–4 of
            // TopicMessage) sits inside tag 5 of this item.
            _os.Write(stTopicMessage, 5);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // Each Read gets the property's current value together with the tag, and its result
            // replaces the property, so the calls mirror WriteTo tag for tag.
            sId = _is.Read(sId, 0, false);
            sName = _is.Read(sName, 1, false);
            sDescription = _is.Read(sDescription, 2, false);
            iTimestamp = _is.Read(iTimestamp, 3, false);
            vStockRela = _is.Read(vStockRela, 4, false);
            // The nested message uses the generic overload, which takes only the type and the tag,
            // so the current stTopicMessage plays no part in decoding.
            stTopicMessage = _is.Read<TopicMessage>(5, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            // Writes each field into the caller's StringBuilder under its name at the given
            // nesting level, in the same order as the encoder.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sId, "sId");
            _ds.Display(sName, "sName");
            _ds.Display(sDescription, "sDescription");
            _ds.Display(iTimestamp, "iTimestamp");
            _ds.Display(vStockRela, "vStockRela");
            _ds.Display(stTopicMessage, "stTopicMessage");
            

        }

        #endregion


    }

    ///<summary>
    ///专题列表请求
    ///</summary> 
    public sealed class TopicListReq : ProtocolStruct 
    {

        /// <summary>
        /// Both bounds are plain ints left at 0 by the constructor. Nothing here checks that the
        /// start precedes the end.
        /// </summary>
        private int _iStartTime;
        private int _iEndTime;

        public TopicListReq()
        {
        }

        ///<summary>
        ///开始时间 unix 时间
        ///</summary> 
        public int iStartTime 
        {
            get {
                return _iStartTime;
            } 
            set {
                _iStartTime = value;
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
            
            // Tag 0 carries the start and tag 1 the end, the same pairing that ReadFrom uses.
            _os.Write(iStartTime, 0);
            _os.Write(iEndTime, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            iStartTime = _is.Read(iStartTime, 0, false);
            iEndTime = _is.Read(iEndTime, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(iStartTime, "iStartTime");
            _ds.Display(iEndTime, "iEndTime");
            

        }

        #endregion


    }

    ///<summary>
    ///专题列表回复
    ///</summary> 
    public sealed class TopicListRsp : ProtocolStruct 
    {

        /// <summary>
        /// The list starts null and bHasMore starts true, so an unfilled response reports that more
        /// results are pending.
        /// </summary>
        private List<TopicListItem> _stTopicList = null;
        private bool _bHasMore = true;

        public TopicListRsp()
        {
        }

        ///<summary>
        ///专题列表项
        ///</summary> 
        public List<TopicListItem> stTopicList 
        {
            get {
                return _stTopicList;
            } 
            set {
                _stTopicList = value;
            } 
        }

        ///<summary>
        ///是否还有未返回结果
        ///</summary> 
        public bool bHasMore 
        {
            get {
                return _bHasMore;
            } 
            set {
                _bHasMore = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            // The list goes to the encoder as a whole at tag 0. Each TopicListItem in it is
            // written by its own WriteTo.
            _os.Write(stTopicList, 0);
            _os.Write(bHasMore, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            stTopicList = _is.Read(stTopicList, 0, false);
            // The flag goes through the object overload: the boxed current value goes in with tag
            // 1 and the returned object is cast back to bool. That cast throws if the result is
            // null or not a boxed bool.
            bHasMore = (bool)_is.Read((object)bHasMore, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(stTopicList, "stTopicList");
            _ds.Display(bHasMore, "bHasMore");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯消息
    ///</summary> 
    public sealed class TopicMessage : ProtocolStruct 
    {

        /// <summary>
        /// This record is reused by TopicListItem (tag 5), TopicMessageDetailRsp (tag 0) and
        /// TopicMessageListRsp (inside the tag 0 list). Changing its tags changes all three
        /// messages.
        /// </summary>
        private string _sId = string.Empty;
        private string _sTitle = string.Empty;
        private int _iPubTime;
        private string _sContent = string.Empty;
        /// <summary>
        /// Null until set or decoded, unlike the string fields, which start as string.Empty.
        /// </summary>
        private List<StockRela> _vStockRela = null;

        public TopicMessage()
        {
        }

        ///<summary>
        ///id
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
        ///消息主题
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
        ///发布时间 unix时间
        ///</summary> 
        public int iPubTime 
        {
            get {
                return _iPubTime;
            } 
            set {
                _iPubTime = value;
            } 
        }

        ///<summary>
        ///消息内容 字符串 可带富文本样式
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
        ///相关标的 格式coid:secCode
        ///</summary> 
        public List<StockRela> vStockRela 
        {
            get {
                return _vStockRela;
            } 
            set {
                _vStockRela = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            // Tags 0–4 follow declaration order. ReadFrom uses the same numbering and Display the
            // same sequence.
            _os.Write(sId, 0);
            _os.Write(sTitle, 1);
            _os.Write(iPubTime, 2);
            _os.Write(sContent, 3);
            _os.Write(vStockRela, 4);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            sId = _is.Read(sId, 0, false);
            sTitle = _is.Read(sTitle, 1, false);
            iPubTime = _is.Read(iPubTime, 2, false);
            sContent = _is.Read(sContent, 3, false);
            vStockRela = _is.Read(vStockRela, 4, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sId, "sId");
            _ds.Display(sTitle, "sTitle");
            _ds.Display(iPubTime, "iPubTime");
            _ds.Display(sContent, "sContent");
            _ds.Display(vStockRela, "vStockRela");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯详情请求
    ///</summary> 
    public sealed class TopicMessageDetailReq : ProtocolStruct 
    {

        /// <summary>
        /// Identifies one message by its own id (tag 0) and its topic's id (tag 1). Both start as
        /// empty strings.
        /// </summary>
        private string _sId = string.Empty;
        private string _sTopicId = string.Empty;

        public TopicMessageDetailReq()
        {
        }

        ///<summary>
        ///消息ID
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
        ///专题ID
        ///</summary> 
        public string sTopicId 
        {
            get {
                return _sTopicId;
            } 
            set {
                _sTopicId = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(sId, 0);
            _os.Write(sTopicId, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            sId = _is.Read(sId, 0, false);
            sTopicId = _is.Read(sTopicId, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(sId, "sId");
            _ds.Display(sTopicId, "sTopicId");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯详情回复
    ///</summary> 
    public sealed class TopicMessageDetailRsp : ProtocolStruct 
    {

        private TopicMessage _stTopicMessage = null;

        public TopicMessageDetailRsp()
        {
        }

        ///<summary>
        ///快讯详情
        ///</summary> 
        public TopicMessage stTopicMessage 
        {
            get {
                return _stTopicMessage;
            } 
            set {
                _stTopicMessage = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(stTopicMessage, 0);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            // Generic read at tag 0, as in TopicListItem, so the previous stTopicMessage is not
            // passed in.
            stTopicMessage = _is.Read<TopicMessage>(0, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(stTopicMessage, "stTopicMessage");
            

        }

        #endregion


    }

    ///<summary>
    ///专题快讯请求
    ///</summary> 
    public sealed class TopicMessageListReq : ProtocolStruct
    {

        /// <summary>
        /// sId comes first at tag 0, which moves the time bounds to tags 1 and 2. That is one
        /// position later than in TopicListReq, so the two request layouts differ even though they
        /// share field names.
        /// </summary>
        private string _sId = string.Empty;
        private int _iStartTime;
        private int _iEndTime;

        public TopicMessageListReq()
        {
        }

        ///<summary>
        ///专题ID
        ///</summary> 
        public string sId
        {
            get
            {
                return _sId;
            }
            set
            {
                _sId = value;
            }
        }

        ///<summary>
        ///开始时间 unix 时间 0 = 当时时间
        ///</summary> 
        public int iStartTime
        {
            get
            {
                return _iStartTime;
            }
            set
            {
                _iStartTime = value;
            }
        }

        ///<summary>
        ///结束时间 unix 时间
        ///</summary> 
        public int iEndTime
        {
            get
            {
                return _iEndTime;
            }
            set
            {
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

            // The order sId, start, end must match the tags in ReadFrom.
            _os.Write(sId, 0);
            _os.Write(iStartTime, 1);
            _os.Write(iEndTime, 2);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {

            sId = _is.Read(sId, 0, false);
            iStartTime = _is.Read(iStartTime, 1, false);
            iEndTime = _is.Read(iEndTime, 2, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level)
        {

            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sId, "sId");
            _ds.Display(iStartTime, "iStartTime");
            _ds.Display(iEndTime, "iEndTime");


        }

        #endregion


    }

    ///<summary>
    ///专题快讯回复
    ///</summary> 
    public sealed class TopicMessageListRsp : ProtocolStruct 
    {

        /// <summary>
        /// Same shape as TopicListRsp: a list at tag 0 that starts null and a paging flag at tag 1
        /// that starts true.
        /// </summary>
        private List<TopicMessage> _vTopicMessage = null;
        private bool _bHasMore = true;

        public TopicMessageListRsp()
        {
        }

        ///<summary>
        ///专题快讯列表
        ///</summary> 
        public List<TopicMessage> vTopicMessage 
        {
            get {
                return _vTopicMessage;
            } 
            set {
                _vTopicMessage = value;
            } 
        }

        ///<summary>
        ///是否还有未返回结果
        ///</summary> 
        public bool bHasMore 
        {
            get {
                return _bHasMore;
            } 
            set {
                _bHasMore = value;
            } 
        }

        #region Protocol Overrides

        ///<summary>
        /// 序列化protocol struct
        ///</summary>        
        public override void WriteTo(ProtocolEncodeStream es) 
        { 
            
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            
            _os.Write(vTopicMessage, 0);
            _os.Write(bHasMore, 1);

        }

        ///<summary>
        /// 反序列化protocol struct
        ///</summary>        
        public override void ReadFrom(ProtocolDecodeStream _is) 
        { 
            
            vTopicMessage = _is.Read(vTopicMessage, 0, false);
            // Same boxed read as in TopicListRsp. The cast back to bool throws if the decoder
            // returns null or a non-bool.
            bHasMore = (bool)_is.Read((object)bHasMore, 1, false);

        }

        ///<summary>
        /// 显示结构
        ///</summary>        
        public override void Display(StringBuilder _os, int _level) 
        { 
            
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(vTopicMessage, "vTopicMessage");
            _ds.Display(bHasMore, "bHasMore");
            

        }

        #endregion


    }
}
