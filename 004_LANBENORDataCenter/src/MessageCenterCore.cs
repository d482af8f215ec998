/*
 * Singleton that keeps one message-center data object, reconnects it after the message-center
 * socket disconnects, caches the message class list once, and writes push timestamps into the
 * local TMessageCenter table. The constructor subscribes to socket status changes, and each
 * Disconnect schedules Reconnect after five seconds. Reconnect uses the instance created by
 * GetMessageCenter, so that method must have run first.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Ink;

namespace LANBENOR.DataCenter
{
    public class MessageCenterCore : Singleton<MessageCenterCore>
    {
        private IMessageCenterData messageCenter;
        //MainWindow界面事件
        public Action DoUpdateMainWindow;

        //缓存消息类别列表
        private List<MsgClassDataItem> msgClassCache;
        //窗口头显示列表
        public List<int> ShowList = new List<int>() { 2, 7, 8 };

        public MessageCenterCore()
        {
            Core.CustomSockets.SocketFactory.MessageCenterSocket.RegisterOnConnectChanged(Guid.NewGuid(), OnConnectChanged);
        }

        /// <summary>
        /// The name argument is not used: the first call creates the instance, and every later call
        /// returns that same object.
        /// </summary>
        public IMessageCenterData GetMessageCenter(string name)
        {
            if (messageCenter == null)
            {
                messageCenter = new MessageCenterData(string.Empty);
            }
            return messageCenter;
        }

        private void OnConnectChanged(object sender, ConnectStatus e)
        {
            // Other statuses are ignored, so only a disconnect starts a delayed reconnect.
            if (e == ConnectStatus.Disconnect)
            {
                //断开五秒后重连
                Task.Delay(5000).ContinueWith(Reconnect);
            }
        }

        //时间戳更新
        public void UpdateTableParam(int classId, long pushTime) {
            // Returns early so nothing is queried when the table does not exist yet.
            if (!SQLiteManager.AppUserDBHandler.ContansTable("TMessageCenter"))
                return;
            var items = DataCenterContext.Get<IAppUserLocalDataService>()
             .QueryTable<TMessageCenter>();
            if (items?.Count > 0)
            {
                // Only the first row with a matching classId is updated, and nothing happens when
                // no row matches.
                var model = items.FirstOrDefault(t => t.ClassId == classId);
                if (model != null)
                {
                    model.LastPushTime = pushTime;
                    // Time holds the same value as a decimal string, so a pushTime of 12345 gives
                    // "12345".
                    model.Time = pushTime.ToString();
                    DataCenterContext.Get<IAppUserLocalDataService>().UpdateTable(model);
                }
            }
           
        }

        //执行MainWindow界面消息
        public void UpdateMainWindow()
        {
            DoUpdateMainWindow?.Invoke();
        }

        public List<MsgClassDataItem> GetMsgClassListCache() {
            return msgClassCache;
        }

        public void UpdateMsgClassListCache(List<MsgClassDataItem> items) {
            // The cache is filled only once, and later calls are ignored. The new list copies the
            // given items, so changes to the caller's list do not reach the cache.
            if (msgClassCache == null) {
                msgClassCache = new List<MsgClassDataItem>(items);
            }
        }

        private void Reconnect(Task task)
        {
            messageCenter.ReConnected();
        }
    }
}
