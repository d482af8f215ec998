// Stand-in for AxRDPCOMAPILib.AxRDPViewer, the ActiveX wrapper of the Windows Desktop Sharing viewer
// (rdpencomapi.dll). It carries the members the program calls and draws no remote desktop: Connect opens a
// TCP connection to the first connection entry of the invitation that answers (the entries as the main
// window reads them: the root's last child's last child, each with its port as first attribute and its
// address as last) and reports OnConnectionEstablished, or OnConnectionFailed when none answers; what
// arrives is read and dropped, and the other end closing reports OnConnectionTerminated. Events are posted
// to the caller's context when there is one.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace AxRDPCOMAPILib
{
    public class AxRDPViewer : Control, ISupportInitialize
    {
        private TcpClient _connection;

        public event EventHandler OnConnectionEstablished;

        public event EventHandler OnConnectionFailed;

        public event _IRDPSessionEvents_OnConnectionTerminatedEventHandler OnConnectionTerminated;

        public event _IRDPSessionEvents_OnErrorEventHandler OnError;

        /// <summary>
        /// Scale the remote desktop to the control size.
        /// </summary>
        public bool SmartSizing { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Connects to the sharer named by the invitation string, on a task of its own.
        /// </summary>
        public void Connect(string bstrConnectionString, string bstrName, string bstrPassword)
        {
            var context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                TcpClient connection = Open(bstrConnectionString);
                _connection = connection;
                Raise(context, () => (connection != null ? OnConnectionEstablished : OnConnectionFailed)?.Invoke(this, EventArgs.Empty));
                if (connection == null)
                    return;
                var buffer = new byte[65536];
                try
                {
                    while (connection.GetStream().Read(buffer, 0, buffer.Length) > 0)
                    {
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                }
                // Not after Disconnect: the caller ended it.
                if (_connection == connection)
                    Raise(context, () => OnConnectionTerminated?.Invoke(this, new _IRDPSessionEvents_OnConnectionTerminatedEvent()));
            });
        }

        public void Disconnect()
        {
            TcpClient connection = _connection;
            _connection = null;
            connection?.Close();
        }

        private static TcpClient Open(string connectionString)
        {
            XContainer entries;
            try
            {
                entries = (XElement.Parse(connectionString).LastNode as XContainer)?.LastNode as XContainer;
            }
            catch (XmlException)
            {
                return null;
            }
            foreach (XElement entry in entries?.Elements() ?? Enumerable.Empty<XElement>())
            {
                if (!int.TryParse(entry.FirstAttribute?.Value, out int port))
                    continue;
                var client = new TcpClient();
                try
                {
                    client.Connect(entry.LastAttribute.Value, port);
                    return client;
                }
                catch (SocketException)
                {
                    client.Close();
                }
            }
            return null;
        }

        private static void Raise(SynchronizationContext context, Action raise)
        {
            if (context != null)
                context.Post(_ => raise(), null);
            else
                raise();
        }
    }
}
