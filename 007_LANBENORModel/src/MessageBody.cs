/*
 * Holds a builder id and custom, text and title strings as plain properties.
 */
namespace LANBENOR.Model
{
    public class MessageBody
    {
        public int builder_id { get; set; }
        public string custom { get; set; }
        public string text { get; set; }

        public string title { get; set; }
    }
}
