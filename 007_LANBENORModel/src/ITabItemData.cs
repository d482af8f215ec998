using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Model
{
    /// <summary>
    /// TabItem内容展示的页面，需要实现此接口
    /// </summary>
    public interface ITabItemData
    {
        /// <summary>
        /// 设置MQuote数据
        /// </summary>
        /// <param name="data">要设置的数据</param>
        /// <param name="reconnected">是否是重连</param>
        void SetData(MQuote data, bool reconnected);

        /// <summary>
        /// 刷新
        /// </summary>
        void Refresh();
    }
}
