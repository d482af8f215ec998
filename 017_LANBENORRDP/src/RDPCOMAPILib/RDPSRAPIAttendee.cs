namespace RDPCOMAPILib
{
    /// <summary>
    /// Embedded COM interop type of the attendee coclass (rdpencomapi.dll), as the disconnect info
    /// returns it; it adds nothing to IRDPSRAPIAttendee.
    /// </summary>
    public interface RDPSRAPIAttendee : IRDPSRAPIAttendee
    {
    }
}
