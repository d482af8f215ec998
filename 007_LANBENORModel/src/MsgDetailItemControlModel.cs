namespace LANBENOR.Model
{
    /// <summary>
    /// Per-message display template. When the whole model is absent, a default configuration is
    /// used per the field note on controlModel.
    /// </summary>
    public class MsgDetailItemControlModel
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public int iRealPushType { get; set; }
        /// <summary>
        /// Android地址
        /// </summary>
        public string sAndroidIconUrl { get; set; }
        /// <summary>
        /// 图片url
        /// </summary>
        public string sIosIconUrl { get; set; }
    }
}
