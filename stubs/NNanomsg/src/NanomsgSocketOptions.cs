// Stand-in for the NNanomsg library (nanomsg .NET binding), which is not served here.
// Socket options: only the receive timeout the program sets. Null means wait for ever.
using System;

namespace NNanomsg
{
    public class NanomsgSocketOptions
    {
        public TimeSpan? ReceiveTimeout { get; set; }
    }
}
