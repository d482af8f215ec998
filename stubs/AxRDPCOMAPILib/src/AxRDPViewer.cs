// Stand-in for AxRDPCOMAPILib.AxRDPViewer, the ActiveX wrapper of the Windows Desktop Sharing viewer
// (rdpencomapi.dll). It carries the members the program calls; it shows no remote desktop and cannot
// connect, so Connect reports OnConnectionFailed.
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace AxRDPCOMAPILib
{
    public class AxRDPViewer : Control, ISupportInitialize
    {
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
        /// Connects to the sharer named by the invitation string. The stand-in has no viewer, so it
        /// reports the connection as failed (posted to the caller's context when there is one).
        /// </summary>
        public void Connect(string bstrConnectionString, string bstrName, string bstrPassword)
        {
            var context = SynchronizationContext.Current;
            if (context != null)
                context.Post(_ => OnConnectionFailed?.Invoke(this, EventArgs.Empty), null);
            else
                OnConnectionFailed?.Invoke(this, EventArgs.Empty);
        }

        public void Disconnect()
        {
        }
    }
}
