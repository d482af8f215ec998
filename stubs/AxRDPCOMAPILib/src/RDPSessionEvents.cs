// Stand-in for the event argument classes and delegates that aximp generates for the
// _IRDPSessionEvents interface of the Windows Desktop Sharing viewer (rdpencomapi.dll).
namespace AxRDPCOMAPILib
{
    public class _IRDPSessionEvents_OnConnectionTerminatedEvent
    {
    }

    public class _IRDPSessionEvents_OnErrorEvent
    {
    }

    public delegate void _IRDPSessionEvents_OnConnectionTerminatedEventHandler(object sender, _IRDPSessionEvents_OnConnectionTerminatedEvent e);

    public delegate void _IRDPSessionEvents_OnErrorEventHandler(object sender, _IRDPSessionEvents_OnErrorEvent e);
}
