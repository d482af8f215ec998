namespace LANBENOR.DataCenter
{
    public static class CommonConst
    {
        public const string MESSAGE_CENTER_TABLE = "TMessageCenter";

        /// <summary>
        /// The signing secret of the message center requests is not held in the source: the name
        /// stands in its place.
        /// </summary>
        public const string COMMON_SECERT = "COMMON_SECERT";
    }
}
