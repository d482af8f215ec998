// Stand-in for the COM class RDPSession of the Windows Desktop Sharing API (rdpencomapi.dll), which the
// type library import would put here. It carries the members LANBENOR.RDP calls; it shares no desktop,
// so no attendee ever connects and its events are never raised. Its invitation has the shape of the real
// one (E, A, and C/T/L connection entries).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace RDPCOMAPILib
{
    public class RDPSession
    {
        private bool _isOpen;

        private int _port;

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
            // The port a viewer would connect to: a free one, as the sharing service takes its own.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            _port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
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
                // The connection entries (C/T/L: port first, address last) list the session's port on
                // each IPv4 address of this machine, the way the sharer offers itself to a viewer.
                var entries = new StringBuilder();
                foreach (IPAddress address in LocalAddresses())
                    entries.Append($"<L P=\"{_session._port}\" N=\"{address}\"/>");
                return new Invitation($"<E><A KH=\"{Guid.NewGuid():N}\" ID=\"{bstrAuthString}\" G=\"{bstrGroupName}\" L=\"{AttendeeLimit}\"/><C><T ID=\"1\" SID=\"{Guid.NewGuid():N}\">{entries}</T></C></E>");
            }

            private static IEnumerable<IPAddress> LocalAddresses()
            {
                yield return IPAddress.Loopback;
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    foreach (UnicastIPAddressInformation unicast in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (unicast.Address.AddressFamily == AddressFamily.InterNetwork)
                            yield return unicast.Address;
                    }
                }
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
