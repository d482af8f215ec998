/*
 * Keeps the message-center state for the signed-in user: a local table of message classes and
 * their last push times, plus server requests for class lists, paged messages and clears. Live
 * pushes come in through PushDataToList, which is registered when the object is built. Each push
 * is turned into a one-item message list, written to the local table, then sent first to the
 * UpdateEntrance event and then to callbacks registered with GetPushData. Class 2 messages are
 * parsed into SecNotify, and classes 7 and 8 into ActivityNotify, whether they come from a push or
 * from the message history. ReConnected and OneClickRead let the UI reset listeners or mark
 * everything read.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.DataCenter.Service;
using static LANBENOR.Utility.SQLiteManager;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 消息中心回调对象
    /// </summary>
    public class MessageCenterEventArgs : EventArgs
    {
        #region constructors and destructors
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="refreshType"></param>
        /// <param name="item"></param>
        /// <param name="classId"></param>
        public MessageCenterEventArgs(MsgCenterRefreshType refreshType, int classId, MsgClassDetailData item = null)
        {
            // RefreshType tells subscribers why they were called: Requested for a page fetch,
            // Pushed for a live message, Reconnected after a reconnect.
            this.RefreshType = refreshType;
            this.Item = item;
            this.ClassId = classId;
        }        
        #endregion

        #region public properties
        
        /// <summary>
        /// 刷新类型
        /// </summary>
        public MsgCenterRefreshType RefreshType { get; private set; }
        /// <summary>
        /// Null for Reconnected events, which carry no data.
        /// </summary>
        public MsgClassDetailData Item { get; private set; }//请求回来数据的赋值对象
        #endregion

        /// <summary>
        /// Unlike the other properties this one is publicly settable; ReConnected passes 0.
        /// </summary>
        public int ClassId { get; set; } //请求的id
    }

    /// <summary>
    /// 消息中心数据
    /// </summary>
    public class MessageCenterData : IMessageCenterData, IDisposable
    {
        #region constructors and destructors

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="name"></param>
        public MessageCenterData(string name)
        {
            // Set once here; Name only reads it back.
            this._name = name;

            // The cache must exist before Register runs, because a push arriving right after
            // registration is forwarded through it.
            this._eventCache = new WeakEventCache<MessageCenterEventArgs>();
            // Subscribes PushDataToList to the push channel with this object as owner, so pushes
            // start flowing as soon as construction ends.
            this.Register();
        }
        #endregion        
        #region public properties
        /// <summary>
        /// 名字
        /// </summary>
        public string Name
        {
            get { return this._name; }
        }
        #endregion

        #region Events
        /// <summary>
        /// 推送数据的事件
        /// </summary>
        public event PushDataToMainWindow UpdateEntrance;
        #endregion

        #region public methods
        /// <summary>
        /// When no class is stored yet, the server's classes are stored first; the callback gets
        /// null when the server gives no answer.
        /// </summary>
        public void GetMsgClassList(Action<List<MsgClassDataItem>> callBack, bool isNeedUpdateTable = true)
        {
            this.GetMsgClassList2(callBack, isNeedUpdateTable);
        }

        public void GetMsgListByUserIdAndClassId(Action<MessageCenterEventArgs> callBack, int classId, int pageNum = 1)
        {
            var lClassId = classId;
            // classId is copied into the closure so the MessageCenterEventArgs built in the
            // response carry the class that was asked for, with type Requested.
            this.GetMsgListByUserIdAndClassId2(e => callBack(new MessageCenterEventArgs(MsgCenterRefreshType.Requested, lClassId, e)), pageNum, lClassId);            
        }

        public void GetPushData(Action<MessageCenterEventArgs> callBack)
        {
            // Callbacks added here get every later Pushed and Reconnected event; nothing is
            // replayed for pushes that came earlier.
            this._eventCache.Register(callBack, this);
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearData(int classId, Action<MsgClassClear> callBack)
        {
            // The request body is just the class id, e.g. classId=7.
            var data = $"{string.Empty}classId={classId}";
            var myMessageList = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TMessageCenter>();
            if (myMessageList?.Count > 0)
            {
                var messageitem = myMessageList.FirstOrDefault(t => t.ClassId == classId);
                if (messageitem != null)
                {
                    // Resetting the stored push time locally happens before the server clear is
                    // sent, so the local row is reset even if the clear request later fails.
                    messageitem.LastPushTime = 0;
                    DataCenterContext.Get<IAppUserLocalDataService>().UpdateTable<TMessageCenter>(messageitem);
                }
            }
            DataCenterContext.Get<IHttpMessageCenter>().Clear(data, e =>
            {
                // The callback receives only the response's data part, not the whole response.
                callBack(e.data);
            });

        }

        /// <summary>
        /// 重新连接
        /// </summary>
        public void ReConnected()
        {
            this.MessageCenterCallback(new MessageCenterEventArgs(MsgCenterRefreshType.Reconnected, 0));
            // The main window recounts the unread messages.
            this.UpdateEntrance?.Invoke(new MsgClassDetailDataEventArgs(MsgCenterRefreshType.InitData));
        }

        /// <summary>
        /// 一键已读
        /// </summary>
        public bool OneClickRead()
        {
            var isContainsTable = AppUserDBHandler.ContansTable(CommonConst.MESSAGE_CENTER_TABLE);
            // Returns false only when the message-center table does not exist; an empty table
            // still returns true.
            if (!isContainsTable) return false;

            var myMessageList = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TMessageCenter>();
            if (myMessageList?.Count > 0)
            {
                // Each row's Time is stamped with the current server time as a 13-digit value,
                // which GetMsgClassList2 later sends as lastPushTime.
                myMessageList.ForEach(ChangeToReadState);
                DataCenterContext.Get<IAppUserLocalDataService>().UpdateTable<TMessageCenter>(myMessageList);
                return true;
            }
            return true;
        }
        #endregion

        #region private methods
        private void MessageCenterCallback(MessageCenterEventArgs data)
        {
            // Hands the args to the weak cache, which forwards them to the callbacks registered
            // through GetPushData.
            this._eventCache.BeginInvoke(data);
        }

        private void Register()
        {
            MessageCenterCommunication.Register(this.PushDataToList, this);
        }


        private void GetMsgDetailItem(MsgDetailItem messageDetail, PushData pushdata)
        {
            var iClassid = messageDetail.classId;

            // Only classes 2, 7 and 8 get a typed model; messages of any other class leave model_2
            // and model_7_8 unset.
            switch (iClassid)
            {
                //二级通知
                case 2:
                    {
                        var editionModel = pushdata.Read<SecNotify>();
                        messageDetail.model_2 = editionModel;
                    }
                    break;

                case 7:
                case 8:
                    {
                        var editionModel = pushdata.Read<ActivityNotify>();
                        messageDetail.model_7_8 = editionModel;
                    }
                    break;

            }
        }

        //针对打开历史消息做对应的解析处理
        private void GetMsgDetailItem(MsgDetailItem messageDetail)
        {
            var iClassid = messageDetail.classId;

            switch (iClassid)
            {
                //二级通知
                case 2:
                    {
                        // History messages hold their body as a JSON string in data, so it is
                        // parsed here rather than read from a push.
                        var editionModel = JsonConvert.DeserializeObject<SecNotify>(messageDetail.data);
                        messageDetail.model_2 = editionModel;
                    }
                    break;

                case 7:
                case 8:
                    {
                        var editionModel = JsonConvert.DeserializeObject<ActivityNotify>(messageDetail.data);
                        messageDetail.model_7_8 = editionModel;
                    }
                    break;

            }

        }

        private void GetMsgClassList2(Action<List<MsgClassDataItem>> callBack, bool isNeedUpdateTable)
        {
            var isContainsTable = AppUserDBHandler.ContansTable(CommonConst.MESSAGE_CENTER_TABLE);
            // With no class stored yet (no table or no rows) the server's classes are stored first.
            var myMessageList = isContainsTable ? DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TMessageCenter>() : null;
            if (myMessageList?.Count > 0)
            {
                // Only rows with State 1 go into classIdList, each sent as its ClassId and stored
                // Time.
                var data = $"{string.Empty}" +
                           $"userId={ApplicationConfig.UserId}{CommonConst.COMMON_SECERT}" +
                           $"&classIdList=[";
                for (var i = 0; i < myMessageList.Count; i++)
                {
                    if (myMessageList[i].State == 1)
                    {
                        // The comma is left off only when the row has the last index in the list.
                        // If that last row is skipped, the trailing comma is trimmed after the loop.
                        if (i == myMessageList.Count - 1)
                        {
                            data += $"{{\"classId\":{myMessageList[i].ClassId},\"lastPushTime\":\"{myMessageList[i].Time}\"}}";
                        }
                        else
                        {
                            data += $"{{\"classId\":{myMessageList[i].ClassId},\"lastPushTime\":\"{myMessageList[i].Time}\"}},";
                        }
                    }

                }
                // Example: rows (2, "100") and (7, "200"), both State 1, give
                // classIdList=[{"classId":2,"lastPushTime":"100"},{"classId":7,"lastPushTime":"200"}].
                data = data.TrimEnd(',');
                data += "]";
                DataCenterContext.Get<IHttpMessageCenter>().GetMsgClassList(data, e =>
                {
                    // With isNeedUpdateTable false the server answer is only passed on, and the
                    // table keeps its old times and names.
                    if (isNeedUpdateTable)
                    {
                        myMessageList.ForEach(obj =>
                        {
                            // Rows the server did not return are left as they are. Rows with State
                            // other than 1 are matched too, because the loop walks the whole local
                            // list.
                            var model = e.data?.FirstOrDefault(t => t.classId == obj.ClassId);
                            if (model != null)
                            {
                                obj.Time = model.pushTime?.ToString();
                                obj.ClassName = model.className;
                            }
                        });
                        // The full local list is written back, not only the rows that changed.
                        DataCenterContext.Get<IAppUserLocalDataService>().UpdateTable<TMessageCenter>(myMessageList);
                    }
                    // Called even when e.data is null, so callers must handle a null list.
                    callBack(e.data);
                }
                   );
            }
            else
            {
                var data = $"userId={ApplicationConfig.UserId}{CommonConst.COMMON_SECERT}&classIdList=[]";
                DataCenterContext.Get<IHttpMessageCenter>().GetMsgClassList(data, e =>
                {
                    // Every class the server names is stored as shown (State 1), never read yet;
                    // no answer stores nothing and hands on null.
                    if (e.data?.Count > 0)
                    {
                        DataCenterContext.Get<IAppUserLocalDataService>().InsertTable(e.data.Select(c => new TMessageCenter
                        {
                            ClassId = c.classId,
                            ClassName = c.className,
                            State = 1,
                            LastPushTime = c.pushTime ?? 0,
                            LastPushDesc = c.lastPushDesc,
                        }).ToList());
                    }
                    callBack(e.data);
                });
            }
        }

        private void GetMsgListByUserIdAndClassId2(Action<MsgClassDetailData> callBack, int pageNum, int classid)
        {
            var classId = classid;

            TMessageCenter model = null;

            var isContainsTable = AppUserDBHandler.ContansTable(CommonConst.MESSAGE_CENTER_TABLE);
            if (isContainsTable)
            {
                var myMessageList = DataCenterContext.Get<IAppUserLocalDataService>().QueryTable<TMessageCenter>();
                // The local row is looked up by class id; the request below does not use it.
                model = myMessageList.FirstOrDefault(t => t.ClassId == classId);
            }

            var data = $"{string.Empty}" +
                       $"userId={ApplicationConfig.UserId}{CommonConst.COMMON_SECERT}" +
                       $"&classId={classId}" +
                       $"&pageNo={pageNum}" +
                       $"&pageSize={30}";

            DataCenterContext.Get<IHttpMessageCenter>().GetMsgListByUserIdAndClassId(data, myMessageList =>
            {
                if (myMessageList.data?.list != null)
                {
                    myMessageList.data.list.ForEach(obj =>
                    {
                        if (!string.IsNullOrWhiteSpace(obj.data))
                        {
                            try
                            {
                                this.GetMsgDetailItem(obj);
                            }
                            catch (Exception e)
                            {
                                // A body that fails to parse is only logged; the message stays in
                                // the list without its typed model.
                                LoggerHelper.Logger.Error("ERROR:" + e.StackTrace);
                            }
                        }
                        else
                        {
                            // Messages with a blank body get a placeholder SecNotify, so the UI
                            // has a model_2 to show.
                            obj.model_2 = new SecNotify { sNotifyMsg = "data为空！" };
                        }
                    });
                }
                // May pass null when the response has no data.
                callBack(myMessageList.data);
            });
        }

        public void Dispose()
        {
        }
        #endregion

        #region private properties and fields
        private WeakEventCache<MessageCenterEventArgs> _eventCache;

        private readonly string _name;
        #endregion

        #region private methods
        private string GetCurrentTimestampLength13()
        {
            // Counts seconds from a fixed reference time set eight hours past the Unix epoch
            // midnight, using the quote server's clock, not the local one.
            var ts = Singleton<QuoteTimeManager>.Instance.ServerTime - new DateTime(1970, 1, 1, 8, 0, 0, 0);
            var timestamp1 = (int)ts.TotalSeconds;
            var strTimeStamp = timestamp1.ToString();
            // Right-padding with zeros turns a 10-digit second count into milliseconds, e.g.
            // 1234567890 becomes 1234567890000.
            while (strTimeStamp.Length < 13)
                strTimeStamp = strTimeStamp + "0";

            return strTimeStamp;
        }

        private void ChangeToReadState(TMessageCenter tMessageCenter)
        {
            tMessageCenter.Time = GetCurrentTimestampLength13();
        }

        //消息中心推送回调
        private void PushDataToList(PushMsgRsp pushData)
        {
            // Pushes without a PushMessage are dropped silently.
            if (null == pushData?.PushMessage)
            {
                return;
            }

            // Classes not in MessageCenterCore's ShowList are ignored, so hidden classes never
            // reach the table or any listener.
            if (!Singleton<MessageCenterCore>.Instance.ShowList.Contains(pushData.PushMessage.iClassID))
            {
                return;
            }

            MsgDetailItem messageDetail = new MsgDetailItem();
            MsgClassDetailData messageCenterDataItem = new MsgClassDetailData();
            messageCenterDataItem.list = new List<MsgDetailItem>() {messageDetail};

            // The message id and title come from the outer push; every other field comes from
            // PushMessage.
            messageDetail.msgId = pushData.iMessageId;
            messageDetail.title = pushData.sTitle;
            messageDetail.description = pushData.PushMessage.sDescription;
            messageDetail.pushTime = pushData.PushMessage.iPushTime;
            messageDetail.pushTypeModel = new MsgDetailItemPushTypeModel
            {
                ePushDataType = @pushData.PushMessage.stPushType.ePushDataType,
                sBusinessId = @pushData.PushMessage.stPushType.sBusinessId,
                sMsgId = @pushData.PushMessage.stPushType.sMsgId
            };
            messageDetail.comeFrom = pushData.PushMessage.iComeFrom.ToString();
            messageDetail.startTime = pushData.PushMessage.iStartTime.ToString();
            // The boolean flag is stored as 1 or 0.
            messageDetail.defaultCfg = pushData.PushMessage.bDefaultCfg ? 1 : 0;

            messageDetail.builderId = pushData.PushMessage.iBuilderId;
            messageDetail.pushNotificationType = pushData.PushMessage.ePushNotificationType;
            messageDetail.displayType = pushData.PushMessage.sDisplayType;
            messageDetail.classId = pushData.PushMessage.iClassID;
            messageDetail.controlModel = new MsgDetailItemControlModel()
            {
                iRealPushType = pushData.PushMessage.stControl.iRealPushType,
                sAndroidIconUrl = pushData.PushMessage.stControl.sAndroidIconUrl,
                sIosIconUrl = pushData.PushMessage.stControl.sIosIconUrl
            };
            messageDetail.notifyEffect = pushData.PushMessage.iNotifyEffect;
            messageDetail.deviceType = pushData.PushMessage.eDeviceType;
            messageDetail.expireTime = pushData.PushMessage.iExpireTime.ToString();
            messageDetail.pcDeviceType = pushData.PushMessage.ePCDeviceType;
            messageDetail.pcNotifyType = pushData.PushMessage.ePCNotifyType;
            messageDetail.pcMsgClass = pushData.PushMessage.ePCClass;
            messageDetail.pcUrl = pushData.PushMessage.sPCUrl;
            
            // Total is 1 because a push always wraps exactly one message.
            messageCenterDataItem.total = 1; //请求
            this.GetMsgDetailItem(messageDetail, pushData.PushMessage);

            // The local push time is updated before the events fire, so any handler that reads the
            // table sees the new value. The push carries seconds; the table and the class list hold
            // milliseconds (as the server's class list and OneClickRead write them).
            Singleton<MessageCenterCore>.Instance.UpdateTableParam(messageDetail.classId, messageDetail.pushTime * 1000);

            // The main-window entrance is notified first, then the weak-cache subscribers.
            // The main window lights its badge and shows the new message.
            UpdateEntrance?.Invoke(new MsgClassDetailDataEventArgs(MsgCenterRefreshType.MaxMsg, messageCenterDataItem));
            MessageCenterCallback(new MessageCenterEventArgs(MsgCenterRefreshType.Pushed, messageDetail.classId,
                messageCenterDataItem));
        }
        #endregion
    }
}
