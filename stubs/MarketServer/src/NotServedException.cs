// Stand-in for the market-data server (not the real service): how a handler says it does not serve a
// request (an unknown sort set or field, say); the reply carries the return code and no body.
using System;

namespace MarketServer
{
    public sealed class NotServedException : Exception
    {
        /// <summary>Return code of a request the stand-in's data cannot answer.</summary>
        public const int NotServed = -4;

        public NotServedException(string message, int returnCode = NotServed) : base(message)
        {
            ReturnCode = returnCode;
        }

        public int ReturnCode { get; }
    }
}
