/*
 * Holds a batch of message items with a total count; Total is set on its own and is not derived
 * from the number of items in MsgInfos.
 */
using LANBENOR.Utility;
using System.Collections.Generic;

namespace LANBENOR.Modules.MessageCenter
{
    public class MsgInfoList : ViewModelBase
    {
        private List<MsgInfoItem> _listMsgInfos = new List<MsgInfoItem>();
        /// <summary>
        /// 消息对象列表
        /// </summary>
        public List<MsgInfoItem> MsgInfos
        {
            get { return _listMsgInfos; }
            set { _listMsgInfos = value; }
        }
        private int _total;
        /// <summary>
        /// 消息总数
        /// </summary>
        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }
    }
}
