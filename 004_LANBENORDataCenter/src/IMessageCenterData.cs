/*
 * Contract for a message-center data source. It gets message classes, pages of messages per class
 * and pushed data through callbacks, clears a class, handles reconnection and marks everything
 * read. UpdateEntrance passes detail pushes on to the main window.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    public delegate void PushDataToMainWindow(MsgClassDetailDataEventArgs args);

    public interface IMessageCenterData : IDisposable
    {
        string Name { get; }

        event PushDataToMainWindow UpdateEntrance;

        void GetMsgClassList(Action<List<MsgClassDataItem>> callBack, bool isNeedUpdateTable = true);

        void GetMsgListByUserIdAndClassId(Action<MessageCenterEventArgs> callBack, int classId, int pageNum = 1);

        void GetPushData(Action<MessageCenterEventArgs> callBack);

        void ClearData(int classId, Action<MsgClassClear> callBack);

        void ReConnected();

        bool OneClickRead();
    }
}
