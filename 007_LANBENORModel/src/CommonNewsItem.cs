/*
 * Holds one aggregated news entry as ten sub-records, an identifier plus one slot per content
 * kind, and moves them between the object and the protocol's tagged encoding. WriteTo emits each
 * slot under a fixed tag from 0 to 9, ReadFrom fills the same slots by the same tags, and Display
 * prints them under their property names. All three methods walk the fields in one shared order. A
 * new field needs an unused tag added to all three, and changing an existing tag would put decoded
 * data into a different property than the one that wrote it.
 */
using System.Text;
using System.Xml.Serialization;

using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    ///全网资讯聚合项
    public sealed class CommonNewsItem : ProtocolStruct
    {
        /// <summary>
        /// Leaves every slot null, so callers assign the ones they need or call ReadFrom.
        /// </summary>
        public CommonNewsItem()
        {
        }
        public UniId stUniId
        {
            get { return m_stUniId; }
            set { m_stUniId = value; }
        }
        public HotTopicItem stHotTopicItem
        {
            get { return m_stHotTopicItem; }
            set { m_stHotTopicItem = value; }
        }
        public ArticleItem stArticleItem
        {
            get { return m_stArticleItem; }
            set { m_stArticleItem = value; }
        }
        public MarketNewsItem stMarketNewsItem
        {
            get { return m_stMarketNewsItem; }
            set { m_stMarketNewsItem = value; }
        }
        public VideoItem stVideoItem
        {
            get { return m_stVideoItem; }
            set { m_stVideoItem = value; }
        }
        public OpinionItem stOpinionItem
        {
            get { return m_stOpinionItem; }
            set { m_stOpinionItem = value; }
        }
        public FlashNewsItem stFlashNewsItem
        {
            get { return m_stFlashNewsItem; }
            set { m_stFlashNewsItem = value; }
        }
        public AdvertItem stAdvertItem
        {
            get { return m_stAdvertItem; }
            set { m_stAdvertItem = value; }
        }
        public TopicNewsItem stTopicNewsItem
        {
            get { return m_stTopicNewsItem; }
            set { m_stTopicNewsItem = value; }
        }
        public TopNewsItem stTopNewsItem
        {
            get { return m_stTopNewsItem; }
            set { m_stTopNewsItem = value; }
        }
        #region Serialization

        /// <summary>
        /// Writes the ten slots in tag order through a new encode stream built over es; ReadFrom
        /// asks for the same numbers, so each Write and its matching Read must share one tag.
        /// </summary>
        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUniId, 0);
            _os.Write(stHotTopicItem, 1);
            _os.Write(stArticleItem, 2);
            _os.Write(stMarketNewsItem, 3);
            _os.Write(stVideoItem, 4);
            _os.Write(stOpinionItem, 5);
            _os.Write(stFlashNewsItem, 6);
            _os.Write(stAdvertItem, 7);
            _os.Write(stTopicNewsItem, 8);
            _os.Write(stTopNewsItem, 9);
        }

        /// <summary>
        /// Every property is reassigned from the stream, each read by its concrete type through
        /// Read&lt;T&gt; with false as the last argument, so values set before the call are
        /// replaced by the decoded results.
        /// </summary>
        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUniId = _is.Read<UniId>(0, false);
            this.stHotTopicItem = _is.Read<HotTopicItem>(1, false);
            this.stArticleItem = _is.Read<ArticleItem>(2, false);
            this.stMarketNewsItem = _is.Read<MarketNewsItem>(3, false);
            this.stVideoItem = _is.Read<VideoItem>(4, false);
            this.stOpinionItem = _is.Read<OpinionItem>(5, false);
            this.stFlashNewsItem = _is.Read<FlashNewsItem>(6, false);
            this.stAdvertItem = _is.Read<AdvertItem>(7, false);
            this.stTopicNewsItem = _is.Read<TopicNewsItem>(8, false);
            this.stTopNewsItem = _is.Read<TopNewsItem>(9, false);
        }
        /// <summary>
        /// Appends a labelled entry for each slot to _os, passing _level on to the displayer;
        /// labels are string literals, so renaming a property leaves its old label here unless it
        /// is changed too.
        /// </summary>
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUniId, "stUniId");
            _ds.Display(stHotTopicItem, "stHotTopicItem");
            _ds.Display(stArticleItem, "stArticleItem");
            _ds.Display(stMarketNewsItem, "stMarketNewsItem");
            _ds.Display(stVideoItem, "stVideoItem");
            _ds.Display(stOpinionItem, "stOpinionItem");
            _ds.Display(stFlashNewsItem, "stFlashNewsItem");
            _ds.Display(stAdvertItem, "stAdvertItem");
            _ds.Display(stTopicNewsItem, "stTopicNewsItem");
            _ds.Display(stTopNewsItem, "stTopNewsItem");
        }
        #endregion
        private UniId m_stUniId;
        private HotTopicItem m_stHotTopicItem;
        private ArticleItem m_stArticleItem;
        private MarketNewsItem m_stMarketNewsItem;
        private VideoItem m_stVideoItem;
        private OpinionItem m_stOpinionItem;
        private FlashNewsItem m_stFlashNewsItem;
        private AdvertItem m_stAdvertItem;
        private TopicNewsItem m_stTopicNewsItem;
        private TopNewsItem m_stTopNewsItem;
    };
};
