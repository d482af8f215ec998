using System;
using System.Diagnostics;

namespace LANBENOR.Utility
{
    /// <summary>
    /// A clock set to the server's time that then runs on with the local elapsed time.
    /// </summary>
    public class BizDateTime
    {
        private readonly DateTime _start;
        private readonly Stopwatch _elapsed = Stopwatch.StartNew();

        public BizDateTime(DateTime start)
        {
            _start = start;
        }

        public DateTime CurrentDateTime
        {
            get { return _start + _elapsed.Elapsed; }
        }
    }
}
