namespace LANBENOR.Core.Protocol
{
    /// <summary>Keys of a packet's body and status maps.</summary>
    public static class Const
    {
        /// <summary>Body key of a request.</summary>
        public const string REQ = "req";
        /// <summary>Body key of a response; the function's return value sits under "".</summary>
        public const string RSP = "rsp";
        public const string STATUS_RESULT_CODE = "STATUS_RESULT_CODE";
        public const string STATUS_RESULT_DESC = "STATUS_RESULT_DESC";
        /// <summary>Context key of a pushed error code.</summary>
        public const string ERROR_CODE = "ERROR_CODE";
    }
}
