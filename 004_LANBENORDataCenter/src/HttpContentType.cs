/*
 * Names the HTML and JSON MIME type strings as constants.
 */
namespace LANBENOR.DataCenter
{
    public class HttpContentType
    {
        public const string Default = "text/html";
        public const string Json = "application/json";
    }
}
