/*
 * Plain data for one corner popup message: title, content, link, ids and an optional stock code,
 * with no behavior.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 右下角消息弹窗的一条消息（消息中心推送）
    /// </summary>
    public class CornerWindowModel
    {
        public string MessageTitle { get; set; }

        public string MessageContent { get; set; }

        public string Url { get; set; }

        public string MessageId { get; set; }

        public int ClassId { get; set; }

        public string SecCode { get; set; }
    }
}
