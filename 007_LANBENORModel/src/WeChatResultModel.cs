/*
 * Carries a result code, message, token and Data payload as settable properties.
 */
namespace LANBENOR.Model
{
    public class WeChatResultModel
    {
        public int code { get; set; }
        public string msg { get; set; }
        public string token { get; set; }
        public Data data { get; set; }
    }
}
