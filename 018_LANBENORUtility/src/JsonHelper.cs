namespace LANBENOR.Utility
{
    /// <summary>
    /// JSON 反序列化
    /// </summary>
    public static class JsonHelper
    {
        public static T FromJson<T>(string json) => json.JsonDeserialize<T>();
    }
}
