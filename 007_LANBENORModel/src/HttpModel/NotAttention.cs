/*
 * Wraps a NotAttentionData payload with an integer code, both plain get/set properties with no
 * checks.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NotAttention
    {
        private int _code;
        private NotAttentionData _data;
        public NotAttention()
        {
        }
        public int code { get => _code; set => _code = value; }
        public NotAttentionData data { get => _data; set => _data = value; }

    }
}
