namespace LANBENOR.QuantCore
{
    /// <summary>
    /// Names shared with the quant server and the strategy processes: the command-line flags a
    /// strategy is started with, and the endpoint this client's reply socket binds.
    /// </summary>
    public static class RQConstants
    {
        /// <summary>
        /// Work-item group that runs async quant requests one at a time.
        /// </summary>
        public const string RESULTGROUPNAME = "QuantResult";

        public const string INPUT_PARAM_TOKEN = "--token";
        public const string INPUT_PARAM_STRATEGYID = "--strategy-id";
        public const string INPUT_PARAM_RQSERVERNAME = "--rq-server-name";

        /// <summary>
        /// Reply endpoint per client process: {0} is the host, {1} a port free when the client starts.
        /// </summary>
        public const string CLIENTNAME_MULITPROCESS = "tcp://{0}:{1}";
    }
}
