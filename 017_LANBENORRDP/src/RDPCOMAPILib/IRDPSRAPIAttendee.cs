/*
 * Declares COM interop types for the Windows Desktop Sharing API (RDPCOMAPILib): an attendee
 * interface with its remote name and control level, a disconnect-info interface that leads back to
 * the attendee, delegates for session events, and the control-level enum. TypeIdentifier together
 * with ComImport marks them as embedded interop types, matched to the library's own types by GUID
 * and name rather than by assembly. Event handlers receive attendees as plain objects, so they
 * must cast them to IRDPSRAPIAttendee to read RemoteName or change ControlLevel.
 */
using System;
using System.Management;

namespace RDPCOMAPILib
{
    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("EC0671B3-1B78-4B80-A464-9132247543E3")]
    public interface IRDPSRAPIAttendee
    {
        /// <summary>
        /// Holds one vtable slot ahead of RemoteName so that RemoteName and ControlLevel line up
        /// with their slots in the native interface; removing or reordering these members would
        /// call the wrong native method.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        void _VtblGap1_1();
        [global::System.Runtime.InteropServices.DispId(243)]
        string RemoteName { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispId(243)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// Setting this calls into the COM object with a CTRL_LEVEL value; reading it returns the
        /// attendee's current level.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(242)]
        CTRL_LEVEL ControlLevel { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispId(242)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispId(242)] [param: global::System.Runtime.InteropServices.In] set; }
    }

    [global::System.Runtime.InteropServices.TypeIdentifier]
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("C187689F-447C-44A1-9C14-FFFBB3B7EC17")]
    [global::System.Reflection.DefaultMember("Attendee")]
    public interface IRDPSRAPIAttendeeDisconnectInfo
    {
        /// <summary>
        /// DispId 0 makes Attendee the default member, which agrees with the DefaultMember
        /// attribute on the interface.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        RDPSRAPIAttendee Attendee { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispId(0)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// The attendee comes in as an object marshalled from IDispatch, not as a typed interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("cc802d05-ae07-4c15-b496-db9d22aa0a84", "RDPCOMAPILib._IRDPSessionEvents_OnAttendeeConnectedEventHandler")]
    public delegate void _IRDPSessionEvents_OnAttendeeConnectedEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pAttendee);
    [global::System.Runtime.InteropServices.TypeIdentifier("cc802d05-ae07-4c15-b496-db9d22aa0a84", "RDPCOMAPILib._IRDPSessionEvents_OnAttendeeDisconnectedEventHandler")]
    public delegate void _IRDPSessionEvents_OnAttendeeDisconnectedEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pDisconnectInfo);
    [global::System.Runtime.InteropServices.TypeIdentifier("cc802d05-ae07-4c15-b496-db9d22aa0a84", "RDPCOMAPILib._IRDPSessionEvents_OnConnectionFailedEventHandler")]
    public delegate void _IRDPSessionEvents_OnConnectionFailedEventHandler();
    /// <summary>
    /// discReason and ExtendedInfo are passed as raw ints with no enum attached.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("cc802d05-ae07-4c15-b496-db9d22aa0a84", "RDPCOMAPILib._IRDPSessionEvents_OnConnectionTerminatedEventHandler")]
    public delegate void _IRDPSessionEvents_OnConnectionTerminatedEventHandler([global::System.Runtime.InteropServices.In] int discReason, [global::System.Runtime.InteropServices.In] int ExtendedInfo);
    [global::System.Runtime.InteropServices.TypeIdentifier("cc802d05-ae07-4c15-b496-db9d22aa0a84", "RDPCOMAPILib._IRDPSessionEvents_OnControlLevelChangeRequestEventHandler")]
    public delegate void _IRDPSessionEvents_OnControlLevelChangeRequestEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pAttendee, [global::System.Runtime.InteropServices.In] CTRL_LEVEL RequestedLevel);

    /// <summary>
    /// MIN and INVALID share 0, and INTERACTIVE and MAX share 3, so ToString on those values may
    /// return either name; range checks can use MIN..MAX, which is 0..3.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeIdentifier("cc802d05-ae07-4c15-b496-db9d22aa0a84", "RDPCOMAPILib.CTRL_LEVEL")]
    public enum CTRL_LEVEL : int
    {
        CTRL_LEVEL_MIN = 0,
        CTRL_LEVEL_INVALID = 0,
        CTRL_LEVEL_NONE = 1,
        CTRL_LEVEL_VIEW = 2,
        CTRL_LEVEL_INTERACTIVE = 3,
        CTRL_LEVEL_MAX = 3,
    }
}
