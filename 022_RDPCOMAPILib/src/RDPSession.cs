// Stand-in for the COM class RDPSession of the Windows Desktop Sharing API (rdpencomapi.dll), which the
// type library import would put here. It carries the members LANBENOR.RDP calls; it shares no desktop,
// so no attendee ever connects and its events are never raised.
using System;

namespace RDPCOMAPILib
{
    public class RDPSession
    {
        private bool _isOpen;

        public event Action<object> OnAttendeeConnected;

        public event Action<object> OnAttendeeDisconnected;

        public event Action OnConnectionEstablished;

        public event Action<int, int> OnConnectionTerminated;

        public RDPSession()
        {
            Invitations = new InvitationManager(this);
        }

        public IRDPSRAPIInvitationManager Invitations { get; }

        private bool _isPaused;

        /// <summary>
        /// The shared rectangle (left, top, right, bottom); all zero shares the whole desktop.
        /// </summary>
        private readonly int[] _sharedRect = new int[4];

        public void Open()
        {
            _isOpen = true;
            _isPaused = false;
        }

        public void Close()
        {
            _isOpen = false;
        }

        public void Pause()
        {
            _isPaused = true;
        }

        public void SetDesktopSharedRect(int left, int top, int right, int bottom)
        {
            if (right < left || bottom < top)
                throw new ArgumentException("E_INVALIDARG");
            _sharedRect[0] = left;
            _sharedRect[1] = top;
            _sharedRect[2] = right;
            _sharedRect[3] = bottom;
        }

        private sealed class InvitationManager : IRDPSRAPIInvitationManager
        {
            private readonly RDPSession _session;

            public InvitationManager(RDPSession session)
            {
                _session = session;
            }

            public IRDPSRAPIInvitation CreateInvitation(string bstrAuthString, string bstrGroupName, string bstrPassword, int AttendeeLimit)
            {
                if (!_session._isOpen)
                    throw new InvalidOperationException("The session is not open.");
                return new Invitation($"<E><A KH=\"{Guid.NewGuid():N}\" ID=\"{bstrAuthString}\" G=\"{bstrGroupName}\" L=\"{AttendeeLimit}\"/></E>");
            }
        }

        private sealed class Invitation : IRDPSRAPIInvitation
        {
            public Invitation(string connectionString)
            {
                ConnectionString = connectionString;
            }

            public string ConnectionString { get; }
        }
    }

    public interface IRDPSRAPIInvitationManager
    {
        IRDPSRAPIInvitation CreateInvitation(string bstrAuthString, string bstrGroupName, string bstrPassword, int AttendeeLimit);
    }

    public interface IRDPSRAPIInvitation
    {
        string ConnectionString { get; }
    }
}
