/*
 * Routes messages between modules over the MvvmLight default Messenger under the "Crosslink"
 * token. Every Send overload ends in a Messenger send that comes back into OnReceive(IMessage).
 * That handler broadcasts when there is no receiver, delivers to an active receiver, or, for
 * forced messages, parks the message in a queue and asks for its module to be loaded. When that
 * module calls InitializeCompleted, the queued messages addressed to it go through the same path
 * again.
 */
using System.Collections.Concurrent;
using LANBENOR.Model;
using GalaSoft.MvvmLight.Messaging;

namespace LANBENOR.DataCenter
{
    public class CrosslinkManager
    {
        /// <summary>
        /// Holds forced messages whose receiver was not active yet. OnReceive(IMessage) fills it
        /// and only InitializeCompleted drains it.
        /// </summary>
        private ConcurrentQueue<IMessage> messageCache;

        /// <summary>
        /// The shared instance, the same one Singleton&lt;CrosslinkManager&gt;.Instance gives.
        /// </summary>
        public static CrosslinkManager Instance => LANBENOR.Utility.Singleton<CrosslinkManager>.Instance;

        public CrosslinkManager()
        {
            messageCache = new ConcurrentQueue<IMessage>();
            // The method group resolves to OnReceive(IMessage), the overload matching
            // Action<IMessage>. The token must match the one Send(IMessage) uses, or sent messages
            // never come back here.
            Messenger.Default.Register<IMessage>(this, "Crosslink", OnReceive);
        }

        /// <summary>
        /// Re-sent messages are delivered only if the module is now active. If it is still
        /// inactive, a forced message is queued again and another load request goes out.
        /// </summary>
        public void InitializeCompleted(IModuleBaseInfo moduleBaseInfo)
        {
            OnReceive(moduleBaseInfo);
        }

        private void OnReceive(IModuleBaseInfo e)
        {
            // The count is taken once, so each message present at the start is seen once. Messages
            // put back, or queued again through the Send below, land behind them and are not
            // revisited in this pass, which keeps the loop finite.
            int count = messageCache.Count;
            for (int i = 0; i < count; i++)
            {
                IMessage msg;
                if (messageCache.TryDequeue(out msg))
                {
                    // Messages addressed to other modules are put back in the queue, so only
                    // those matching the module that just completed are delivered now.
                    if (msg.Receiver != null && msg.Receiver.ModuleId == e.ModuleId)
                    {
                        Send(msg);
                    }
                    else
                    {
                        messageCache.Enqueue(msg);
                    }
                }
            }
        }

        private void OnReceive(IMessage e)
        {
            if (e == null || e.MsgContent == null)
            {
                return;
            }

            // A null Receiver means broadcast: every module in ModuleManager.AllModules gets the
            // message, whatever its window or active state.
            if (e.Receiver == null)
            {
                foreach (var item in ModuleManager.AllModules)
                {
                    item.OnCrosslinkedMsg(e);
                }
            }
            else
            {
                var receiver = ModuleManager.GetModule(e.Receiver, e.WindowUuid);
                // The module found for this receiver and window must have an active layout. An
                // inactive or missing module without ForceReceive gets nothing, and the message is
                // dropped.
                if (receiver != null && receiver.LayoutContent != null && receiver.LayoutContent.IsActive)
                {
                    receiver.OnCrosslinkedMsg(e);
                }
                else if (e.ForceReceive)
                {
                    // The message is queued before the load request is sent, so it is already
                    // waiting when the loaded module calls InitializeCompleted.
                    messageCache.Enqueue(e);
                    // The key the main window reads the module to load under (a hidden key: the same accessor, the same id).
                    var loadModuleMsg = new CrosslinkMessage(new System.Collections.Generic.Dictionary<string, ModuleIdEnum>()
                    {
                        { LANBENOR.Core.StringResources.dd(2132801683), e.Receiver.ModuleId }
                    });
                    // The load request goes to the Other module id with the original window uuid
                    // and loops back through this method like any message.
                    loadModuleMsg.Receiver = new ModuleBaseInfo(ModuleIdEnum.Other);
                    loadModuleMsg.WindowUuid = e.WindowUuid;
                    Send(loadModuleMsg);
                }
            }
        }

        public void Send(IMessage msg)
        {
            Messenger.Default.Send<IMessage>(msg, "Crosslink");
        }

        public void Send(ModuleIdEnum receiver, object msgContent, bool forceReceive = false, string uuid = null, BuryPointSourceInfo buryPoint = null)
        {
            CrosslinkMessage msg = new CrosslinkMessage(msgContent);
            msg.Sender = null;
            msg.Receiver = new ModuleBaseInfo(receiver);
            msg.ForceReceive = forceReceive;
            msg.WindowUuid = uuid != null ? uuid : WindowControler.GetMainWindowUuid();
            msg.buryPoint = buryPoint;
            Send(msg);
        }

        /// <summary>
        /// This form always targets the main window; it has no uuid parameter.
        /// </summary>
        public void Send(IModuleBaseInfo sender, ModuleIdEnum receiver, object msgContent, bool forceReceive = false, BuryPointSourceInfo buryPoint = null)
        {
            CrosslinkMessage msg = new CrosslinkMessage(msgContent);
            msg.Sender = sender;
            msg.Receiver = new ModuleBaseInfo(receiver);
            msg.ForceReceive = forceReceive;
            msg.WindowUuid = WindowControler.GetMainWindowUuid();
            msg.buryPoint = buryPoint;
            Send(msg);
        }

        /// <summary>
        /// Form with the target window: a null uuid targets the main window.
        /// </summary>
        public void Send(IModuleBaseInfo sender, ModuleIdEnum receiver, object msgContent, bool forceReceive, string uuid, BuryPointSourceInfo buryPoint)
        {
            CrosslinkMessage msg = new CrosslinkMessage(msgContent);
            msg.Sender = sender;
            msg.Receiver = new ModuleBaseInfo(receiver);
            msg.ForceReceive = forceReceive;
            msg.WindowUuid = uuid != null ? uuid : WindowControler.GetMainWindowUuid();
            msg.buryPoint = buryPoint;
            Send(msg);
        }

        /// <summary>
        /// Broadcast form: the null Receiver makes OnReceive(IMessage) hand the message to every
        /// module. ForceReceive and WindowUuid are not set here.
        /// </summary>
        public void Send(IModuleBaseInfo sender, object msgContent)
        {
            CrosslinkMessage msg = new CrosslinkMessage(msgContent);
            msg.Sender = sender;
            msg.Receiver = null;
            Send(msg);
        }
    }
}
