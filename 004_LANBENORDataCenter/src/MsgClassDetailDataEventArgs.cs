using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 消息中心消息详细数据详细事件刷新
    /// </summary>
    public class MsgClassDetailDataEventArgs
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="refreshType"></param>
        /// <param name="item"></param>
        public MsgClassDetailDataEventArgs(MsgCenterRefreshType refreshType, MsgClassDetailData item = null)
        {
            // Item is null for events that carry no data, such as Reconnected.
            this.RefreshType = refreshType;
            this.Item = item;
        }
        #region public properties
        /// <summary>
        /// 传递参数对象
        /// </summary>
        public MsgClassDetailData Item { get; private set; }

        /// <summary>
        /// 刷新类型
        /// </summary>
        public MsgCenterRefreshType RefreshType { get; private set; }
        #endregion
    }
}
