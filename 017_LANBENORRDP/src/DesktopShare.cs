/*
 * Hosts the sharing side of a remote desktop session: ShareDesktopInit opens an RDP session and
 * produces an invitation string for a viewer, while the session callbacks log attendee activity
 * and run the Action stored in EventHandler under StopKey. The single m_RdpSession field is shared
 * by every method, so ShareDesktopInit must succeed before SetArea, StopCast or ReleaseRdp have
 * anything to act on; all of them tolerate a null session. StopCast pauses the session and
 * ReleaseRdp closes it, and both empty EventHandler, so handlers must be registered again after
 * either.
 */
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace LANBENOR.RDP
{
    public class DesktopShare: Singleton<DesktopShare>
    {
        /// <summary>
        /// Null until ShareDesktopInit succeeds; set back to null when ShareDesktopInit fails, when
        /// StopCast catches an exception, and by ReleaseRdp.
        /// </summary>
        private RDPCOMAPILib.RDPSession m_RdpSession = null;

        /// <summary>
        /// 连接字符串
        /// </summary>
        private string _outConnectString;

        /// <summary>
        /// 停止事件的键
        /// </summary>
        private string _stopKey = "Stop";

        public DesktopShare()
        {

        }
        /// <summary>
        /// The failure, success and attendee-disconnect callbacks all look up this key; with the
        /// default value a handler must be stored under "Stop" to be run.
        /// </summary>
        public string StopKey
        {
            get => _stopKey;
        }

        private void SetStopKey(string key)
        {
            _stopKey = key;
        }

        public string OutConnectString
        {
            get => _outConnectString;
            set => _outConnectString = value;
        }

        /// <summary>
        /// 事件集合
        /// </summary>
        private Dictionary<string, Action> _eventHandler = new Dictionary<string, Action>();

        /// <summary>
        /// The setter replaces the whole map, so handlers added to the old dictionary are no longer
        /// seen by the callbacks.
        /// </summary>
        public Dictionary<string, Action> EventHandler
        {
            get => _eventHandler;
            set => _eventHandler = value;
        }

        #region 发起端连接/断开，邀请方断开
        private void OnConnectionFailed(int hr, int ExtendedError)
        {
            Console.WriteLine("连接失败");

            LoggerHelper.DefaultLogger.Info("发起端连接失败");

            // TryGetValue makes a missing key harmless, and ?.Invoke skips a null Action stored
            // under the key, so with nothing registered the event is only logged.
            if (EventHandler.TryGetValue(StopKey, out Action action))
            {
                action?.Invoke(); 
            }
        }
        /// <summary>
        /// 连接成功事件
        /// </summary>
        private void OnConnectionEstablished()
        {
            Console.WriteLine("连接成功");

            LoggerHelper.DefaultLogger.Info("发起端连接成功");
            // Runs the same StopKey callback as the termination and disconnect paths.
            if(EventHandler.TryGetValue(StopKey,out Action action))
            {
                action?.Invoke();
            }

        }

        private void PeopleInvitationCall(object ppInvitation, RDPCOMAPILib.CTRL_LEVEL requestedLevel)
        {

        }

        private void AttendeeDisconnected(object pDisconnectInfo)
        {
            // Relies on the session passing an IRDPSRAPIAttendeeDisconnectInfo; any other object
            // makes the cast null and the Attendee read below throws.
            RDPCOMAPILib.IRDPSRAPIAttendeeDisconnectInfo DisconAttendee = pDisconnectInfo as RDPCOMAPILib.IRDPSRAPIAttendeeDisconnectInfo;
            LoggerHelper.DefaultLogger.Info("邀请方：" + DisconAttendee.Attendee.RemoteName + " 停止共享");
            Console.WriteLine("邀请方:{0} 停止共享", DisconAttendee.Attendee.RemoteName);
            if (EventHandler.TryGetValue(StopKey, out Action action))
            {
                action?.Invoke();
            }
        }
        private void AttendeeConnected(object pAttendee)
        {
            RDPCOMAPILib.IRDPSRAPIAttendee attendee = pAttendee as RDPCOMAPILib.IRDPSRAPIAttendee;
            // Every attendee that joins is given interactive control level as soon as it connects.
            attendee.ControlLevel = RDPCOMAPILib.CTRL_LEVEL.CTRL_LEVEL_INTERACTIVE;
            Console.WriteLine("邀请方:{0} 成功连接", attendee.RemoteName);
            LoggerHelper.DefaultLogger.Info("邀请方：" + attendee.RemoteName + " 已成功连接发起端");
        }
        #endregion

        #region 共享编码区
        /// <summary>
        /// 建立共享会话并挂上事件，生成邀请连接串（OutConnectString）；失败返回 false
        /// </summary>
        public bool ShareDesktopInit()
        {
            try
            {
                // Closing any earlier session first means repeated calls leave a single open
                // session in m_RdpSession.
                m_RdpSession?.Close();
                m_RdpSession = new RDPCOMAPILib.RDPSession();
                m_RdpSession.OnAttendeeConnected += AttendeeConnected;
                m_RdpSession.OnAttendeeDisconnected += AttendeeDisconnected;
                m_RdpSession.OnConnectionEstablished += OnConnectionEstablished;
                m_RdpSession.OnConnectionTerminated += OnConnectionFailed;
                // Handlers are attached before Open so that events raised once the session is open
                // reach them; Open must precede any use of Invitations.
                m_RdpSession.Open();
                // The invitation uses a new GUID in 32-hex-digit "N" form as its first argument,
                // "RemoteAssistance" as the second and an attendee limit of 1; its
                // ConnectionString is the text a viewer connects with.
                OutConnectString = m_RdpSession.Invitations.CreateInvitation(Guid.NewGuid().ToString("N"), "RemoteAssistance", string.Empty, 1).ConnectionString;
                return true;
            }
            catch (Exception ex)
            {
                LoggerHelper.DefaultLogger.Error("发起端创建共享出错原因:" + ex.Message);
                // On any failure the partly built session is dropped and OutConnectString keeps
                // its previous value.
                m_RdpSession = null;
                return false;
            }
        }

        public void StopCast()
        {
            LoggerHelper.DefaultLogger.Info("其他用户控制端触发停止共享");
            try
            {
                // Pause stops sharing but keeps the session object, unlike ReleaseRdp which closes
                // it and sets the field to null.
                m_RdpSession?.Pause();
                //--清空事件列表
                EventHandler.Clear();
            }
            catch (Exception ex)
            {
                LoggerHelper.DefaultLogger.Error("发起端断开连接出错原因:" + ex.Message);
                Console.WriteLine("发起端断开连接出错原因:" + ex.Message);
                m_RdpSession = null;
            }
        }

        public void SetArea(List<int> aList)
        {
            // Null and empty lists both return here: for null, !null is null and ?? turns it into
            // true; for an empty list, !Any() is true.
            if (!aList?.Any() ?? true)
            {
                return;
            }
            // Needs at least four entries, passed to SetDesktopSharedRect in order; a list of one
            // to three items throws ArgumentOutOfRangeException.
            m_RdpSession?.SetDesktopSharedRect(aList[0], aList[1], aList[2], aList[3]);
        }
        public void ReleaseRdp()
        {
            try
            {
                m_RdpSession?.Close();
                m_RdpSession = null;
                //--清空事件列表
                EventHandler.Clear();
            }
            catch (Exception ex)
            {
                Console.WriteLine("发起端断开连接出错原因:" + ex.Message);
                LoggerHelper.DefaultLogger.Error("发起端断开连接出错原因:" + ex.Message);
            }
        }
        #endregion
    }
}
