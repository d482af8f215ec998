using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// An HTTP request that could not be carried out; Url names the request.
    /// </summary>
    public class NetworkAccessFailureException : Exception
    {
        public NetworkAccessFailureException(string url, string message)
            : base(message)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
