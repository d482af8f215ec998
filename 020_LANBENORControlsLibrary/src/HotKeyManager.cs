/*
 * Opens the multi-stock view with four stocks per page. It records the page count in the shared
 * static field, then sends a request through CrosslinkManager built from the data center's current
 * quote and quote list.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 快捷键打开多股同列：记下打开时的每页个数，多股同列模块收到消息后清零
    /// </summary>
    public static class HotKeyManager
    {
        /// <summary>
        /// 快捷键打开的多股同列每页个数；0 表示未经快捷键打开
        /// </summary>
        public static int _pageCount;

        /// <summary>
        /// 以四股一页打开多股同列，显示当前选中的证券及其列表
        /// </summary>
        public static void OpenMultiStock_4()
        {
            // Set before the request is built, so the static field and the request's PageCount
            // agree.
            _pageCount = 4;
            var multiStock = new MMultiStock
            {
                Quote = DataCenterContext.Quote,
                ListQuote = DataCenterContext.Quotes,
                PageCount = _pageCount,
                MultiStockType = EMultiStockType.多档叠加
            };
            CrosslinkManager.Instance.Send(ModuleIdEnum.MultiStock, multiStock, true);
        }
    }
}
