// Stand-in for the event argument classes and delegates that aximp generates for the
// _IRDPSessionEvents interface of the Windows Desktop Sharing viewer (rdpencomapi.dll).
namespace AxRDPCOMAPILib
{
    public class _IRDPSessionEvents_OnConnectionTerminatedEvent
    {
        public int discReason;
        public int extendedInfo;

        public _IRDPSessionEvents_OnConnectionTerminatedEvent(int discReason, int extendedInfo)
        {
            this.discReason = discReason;
            this.extendedInfo = extendedInfo;
        }
    }

    public class _IRDPSessionEvents_OnErrorEvent
    {
        public object errorInfo;

        public _IRDPSessionEvents_OnErrorEvent(object errorInfo)
        {
            this.errorInfo = errorInfo;
        }
    }

    public delegate void _IRDPSessionEvents_OnConnectionTerminatedEventHandler(object sender, _IRDPSessionEvents_OnConnectionTerminatedEvent e);

    public delegate void _IRDPSessionEvents_OnErrorEventHandler(object sender, _IRDPSessionEvents_OnErrorEvent e);
}
