/*
 * Holds one item of a NotAttentionData list: counts, flags, timestamps and advisor text fields,
 * each a plain get/set property over a private field. Numeric values are non-nullable ints. A
 * value that was never set therefore reads as 0, exactly like a real zero, unlike the nullable
 * ints in NewUserGift.
 */
using Newtonsoft.Json;

namespace LANBENOR.Model.HttpModel
{
    public class NotAttentionVItemItem
    {
        private int _buyCount;
        private int _buyType;
        private int _clickCount;
        private string _copyWriter;
        private int _hide;
        private int _hot;
        private int _iConsumerType;
        private int _iFollowUser;
        private int _iRecommendStatus;
        private int _iTopStatus;
        private int _initAccuUser;
        /// <summary>
        /// lCreateTime is declared int, so it holds only values from -2,147,483,648 to
        /// 2,147,483,647.
        /// </summary>
        private int _lCreateTime;
        private string _productId;
        private string _sAdvisorId;
        private string _sAdvisorInto;
        private string _sAdvisorName;
        private string _sAdvisorTag;
        private string _sCertifyNo;
        private string _sRoomImg;
        private string _sThemeMsg;
        private int _status;
        /// <summary>
        /// topTime is also an int and has the same range limit.
        /// </summary>
        private int _topTime;
        /// <summary>
        /// The constructor sets nothing, so strings start null and ints start at 0.
        /// </summary>
        public NotAttentionVItemItem()
        {
        }
        /// <summary>
        /// buyCount and clickCount are plain stored values, and nothing here increments them.
        /// </summary>
        public int buyCount { get => _buyCount; set => _buyCount = value; }
        public int buyType { get => _buyType; set => _buyType = value; }
        public int clickCount { get => _clickCount; set => _clickCount = value; }
        public string copyWriter { get => _copyWriter; set => _copyWriter = value; }
        public int hide { get => _hide; set => _hide = value; }
        public int hot { get => _hot; set => _hot = value; }
        public int iConsumerType { get => _iConsumerType; set => _iConsumerType = value; }
        public int iFollowUser { get => _iFollowUser; set => _iFollowUser = value; }
        public int iRecommendStatus { get => _iRecommendStatus; set => _iRecommendStatus = value; }
        public int iTopStatus { get => _iTopStatus; set => _iTopStatus = value; }
        public int initAccuUser { get => _initAccuUser; set => _initAccuUser = value; }
        public int lCreateTime { get => _lCreateTime; set => _lCreateTime = value; }
        public string productId { get => _productId; set => _productId = value; }
        public string sAdvisorId { get => _sAdvisorId; set => _sAdvisorId = value; }
        /// <summary>
        /// Renaming this or any other property changes the member name that name-based tools such
        /// as Newtonsoft.Json map by default.
        /// </summary>
        public string sAdvisorInto { get => _sAdvisorInto; set => _sAdvisorInto = value; }
        public string sAdvisorName { get => _sAdvisorName; set => _sAdvisorName = value; }
        public string sAdvisorTag { get => _sAdvisorTag; set => _sAdvisorTag = value; }
        public string sCertifyNo { get => _sCertifyNo; set => _sCertifyNo = value; }
        public string sRoomImg { get => _sRoomImg; set => _sRoomImg = value; }
        public string sThemeMsg { get => _sThemeMsg; set => _sThemeMsg = value; }
        public int status { get => _status; set => _status = value; }
        public int topTime { get => _topTime; set => _topTime = value; }
    }
}
