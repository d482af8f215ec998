/*
 * Keeps a client-side list of product trial records fetched from IProductTrialService and answers
 * trial queries from it. Init reloads the whole list five seconds after a LoginSuccess connect
 * status and on the overnight event. A single product is refreshed when a TrialRestMsg arrives or
 * a trial request succeeds. The public methods wait on _mreRequest, directly or through
 * IsTrialProduct, so callers block until the first Init has issued its list request. Entries are
 * keyed by signal group id, so each query first maps the incoming product id through
 * SignalGroupToIndexHandle before searching the list.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using LANBENOR.DataCenter.Service;
using LANBENOR.Utility;
using Amib.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using LANBENOR.SfM.PopWindow;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 指标体验管理定期更新机制 
    /// 三种来源会触发体验执行: 1. 登录成功后 2. 过夜自动处理 3.点击体验时触发
    /// </summary>
    public class IndexTrialHandler : Singleton<IndexTrialHandler>
    {
        /// <summary>
        /// 体验成功后，更新投顾产品信的委托
        /// </summary>
        private ProductTrialedHandler _productTrialed;

        /// <summary>
        /// 更新指标体验状态的事件处理委托
        /// </summary>
        public event EventHandler TrialeButtonClick
        {
            // The subscriber is handed to the WeakEvent together with its own Invoke method as the
            // callback, and remove passes that same delegate back.
            add { _trialeButtonClick.Add(value, value.Invoke); }
            remove { _trialeButtonClick.Remove(value); }
        }
        private readonly WeakEvent<EventArgs> _trialeButtonClick = new WeakEvent<EventArgs>();
        /// <summary>
        /// Starts unsignalled and is set once Init's background task has called
        /// GetProductTrialList; nothing in this class resets it, so only the first load makes
        /// readers wait.
        /// </summary>
        ManualResetEvent _mreRequest;
        /// <summary>
        /// One entry per product code whose trial the server reports as available; filled by
        /// UpdateTrialInfo and cleared at the start of a non-empty reload.
        /// </summary>
        List<ProductTrialInfo> ListProductTrialedInfo = new List<ProductTrialInfo>();
        public IndexTrialHandler()
        {
            _mreRequest = new ManualResetEvent(false);

            // Removing before adding keeps the handler subscribed exactly once even if the event
            // already held it.
            DataCenterContext.Overnight -= OnOvernight;
            DataCenterContext.Overnight += OnOvernight;

            // A TrialRestMsg carrying a product code re-fetches that product's entry and notifies
            // ProductTrialed with "Refresh".
            Singleton<TypedMessenger<TrialRestMsg>>.Instance.Register(OnTrialDeadlineToday, this);

            // A fresh Guid serves as the registration key; of all statuses, only LoginSuccess
            // triggers a reload.
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(Guid.NewGuid(), OnConnectChanged);
        }
        public ProductTrialedHandler ProductTrialed
        {
            get { return _productTrialed; }
            set { _productTrialed = value; }
        }

        /// <summary>
        /// 更新指标体验状态的事件处理响应
        /// </summary>
        private void OnTrialeButtonClick()
        {
            _trialeButtonClick?.Invoke(this, EventArgs.Empty);
        }

        private void OnConnectChanged(object e, ConnectStatus status)
        {
            if (status == ConnectStatus.LoginSuccess)
            {
                // The reload runs on a pool thread after a fixed 5000 ms delay instead of inside
                // the connect callback.
                var futureThread = ThreadPoolManager.QueueWorkItem(() =>
                 {
                     Thread.Sleep(5000);
                     Init();
                 });
            }
        }

        /// <summary>
        /// 当天截至
        /// </summary>
        /// <param name="restMsg"></param>
        private void OnTrialDeadlineToday(TrialRestMsg restMsg)
        {
            // Messages without a product code are ignored.
            if (restMsg != null && !string.IsNullOrEmpty(restMsg.sProductCode))
            {
                UpdateTrialInfo(restMsg.sProductCode, true);
            }
        }

        /// <summary>
        /// 初始化进程调用
        /// </summary>
        public void Init()
        {
            Task.Run(() =>
            {
                // The list response only supplies product codes; each is then fetched individually
                // through UpdateTrialInfo with isUpdate false, so no per-product Refresh is
                // raised, and one ProductTrialed call with empty arguments follows the loop.
                DataCenterContext.Get<IProductTrialService>().GetProductTrialList(res =>
                {
                    if (res != null && res.data?.Count > 0)
                    {
                        var list = res.data;
                        // Clearing happens only when the server returned at least one item, so an
                        // empty or failed response keeps the previous list.
                        ListProductTrialedInfo.Clear();
                        foreach (var item in list)
                        {
                            if (item != null && !string.IsNullOrEmpty(item.productCode))
                            {
                                UpdateTrialInfo(item.productCode, false);
                            }
                        }

                        ProductTrialed?.Invoke(string.Empty, string.Empty);
                    }
                });
                // Signalled once the GetProductTrialList call returns, whether or not data came
                // back, so waiting queries are released even when the request yields nothing.
                _mreRequest.Set();
            });


        }

        /// <summary>
        /// 获取指定指标公式体验状态
        /// </summary>
        /// <param name="productCode"></param>
        private void UpdateTrialInfo(string productCode, bool isUpdate)
        {
            // Upserts one entry from the single-product response: an unavailable trial is removed,
            // and an available one replaces the entry with the same code or is appended. A null or
            // unsuccessful response leaves the list unchanged.
            DataCenterContext.Get<IProductTrialService>().GetPorductTrialInfo(productCode, res =>
            {
                if (res != null && res.success)
                {
                    var info = res.data;
                    Predicate<ProductTrialInfo> predicateResult = e => e.productCode == productCode;
                    // A product whose trial the server marks unavailable is dropped, so every
                    // lookup below treats it as not in trial.
                    if (!info.available)
                    {
                        ListProductTrialedInfo.RemoveAll(predicateResult);
                    }
                    else
                    {
                        var index = ListProductTrialedInfo.FindIndex(predicateResult);
                        if (index >= 0)
                        {
                            ListProductTrialedInfo[index] = info;
                        }
                        else
                        {
                            ListProductTrialedInfo.Add(info);
                        }
                    }
                    // isUpdate separates single-product refreshes, which notify ProductTrialed
                    // with the code and "Refresh", from the bulk reload in Init.
                    if (isUpdate)
                    {
                        _productTrialed?.Invoke(productCode, "Refresh");
                    }
                }
            });
        }

        /// <summary>
        /// 过夜处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOvernight(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// 添加指标体验
        /// </summary>
        /// <param name="productId">指标公式Id</param>
        /// <param name="stock">该公式信号点触发的股票</param>
        public void AddTrial(string productId, IStock stock)
        {
            // Blocks until the initial load has been requested; a null or empty id or a null stock
            // is rejected only after that wait.
            _mreRequest.WaitOne();
            if (string.IsNullOrEmpty(productId) || stock == null)
            {
                return;
            }
            // The trial is requested and later refreshed under the signal group id, which is the
            // key the list uses.
            var signalId = Singleton<SignalGroupToIndexHandle>.Instance.GetSignalGroupId(productId);

            // The account id is sent as text and is null when there is no AccountInfo.
            DataCenterContext.Get<IProductTrialService>().TrialProduct(DataCenterContext.AccountInfo?.iAccountId.ToString(), signalId, stock, resClient =>
            {
                if (resClient != null)
                {
                    if (resClient.success)
                    {
                        // On success the entry is re-fetched with isUpdate true so listeners see
                        // the new usage.
                        UpdateTrialInfo(signalId, true);
                    }
                    else
                    {
                        // A product with no entry counts as zero uses. With zero uses, the server
                        // message is shown with OK/Cancel and OK opens the purchase record page;
                        // otherwise it is shown in a plain message box.
                        var tryCount = ListProductTrialedInfo?.FirstOrDefault(e => e.productCode == signalId)?.usedTimes ?? 0;
                        if (tryCount == 0)
                        {
                            PopWindow.ShowPopUp(resClient.msg, PopWindow.MessageBoxButton.OKCancel, resNotify =>
                            {
                                if (resNotify == PopWindow.MessageBoxResult.OK)
                                {
                                    DataCenterContext.Jump(string.Empty, JumpPage.PurchaseRecord);
                                }
                            }, DataCenterContext.ActiveWindow);
                        }
                        else
                        {
                            PopWindow.ShowMessageBox(resClient.msg);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// 指定股票是否体验中
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public bool IsInTrial(string productId, string stockCode)
        {
            _mreRequest.WaitOne();
            var signalId = Singleton<SignalGroupToIndexHandle>.Instance.GetSignalGroupId(productId);
            // True only when an entry exists for the mapped id and that entry reports the stock
            // code as in trial.
            var trialInfo = ListProductTrialedInfo?.FirstOrDefault(e => e.productCode == signalId);
            return trialInfo != null && trialInfo.IsInTrial(stockCode);
        }

        /// <summary>
        /// 指定指标是否可体验
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public bool GetEnableTrial(string productId)
        {
            _mreRequest.WaitOne();
            var signalId = Singleton<SignalGroupToIndexHandle>.Instance.GetSignalGroupId(productId);
            var trialInfo = ListProductTrialedInfo?.FirstOrDefault(e => e.productCode == signalId);
            // No entry means no trial is possible; otherwise CanTrial on the entry decides.
            return trialInfo != null && trialInfo.CanTrial();
        }
        /// <summary>
        /// 判断产品是否可体验
        /// </summary>
        public bool IsTrialProduct(string productId)
        {
            _mreRequest.WaitOne();
            bool result = false;
            var signalId = Singleton<SignalGroupToIndexHandle>.Instance.GetSignalGroupId(productId);
            var trialInfo = ListProductTrialedInfo?.FirstOrDefault(e => e.productCode == signalId);
            // Presence alone counts, because entries are kept only while the server reports the
            // trial as available.
            if (trialInfo != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 判断产品集中是否有可体验的
        /// </summary>
        /// <returns></returns>
        public bool IsTrialProduct(List<string> productIds)
        {
            // Returns on the first id that has an entry; a null list gives false without waiting
            // on the load.
            bool result = false;
            if (productIds != null)
            {
                foreach (var item in productIds)
                {
                    if (IsTrialProduct(item))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取可体验的产品id
        /// </summary>
        /// <returns></returns>
        public string GetTrialProductId(List<string> productIds)
        {
            _mreRequest.WaitOne();
            string result = string.Empty;
            if (productIds != null)
            {
                foreach (var item in productIds)
                {
                    if (IsTrialProduct(item))
                    {
                        // Returns the caller's own id, not the mapped signal group id, and an
                        // empty string when nothing matches.
                        result = item;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 获取指定公式体验过的股票集
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public string GetStockNameList(string productId)
        {
            _mreRequest.WaitOne();
            string stockNameList = string.Empty;
            var signalId = Singleton<SignalGroupToIndexHandle>.Instance.GetSignalGroupId(productId);
            var trialInfo = ListProductTrialedInfo?.FirstOrDefault(e => e.productCode == signalId);
            if (trialInfo != null)
            {
                var list = trialInfo.trialRecords;
                StringBuilder sb = new StringBuilder();
                // Each name is prefixed with a comma and the leading comma is then removed:
                // records A and B give ",A,B", then "A,B". No records give an empty string.
                list?.ForEach(e =>
                {
                    sb.Append($",{e.secName}");
                });
                if (sb.Length > 0) sb.Remove(0, 1);
                stockNameList = sb.ToString();
            }
            return stockNameList;
        }

        /// <summary>
        /// 指定指标体验次数
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public int GetTrialTimes(string productId)
        {
            _mreRequest.WaitOne();
            int result = 0;
            var signalId = Singleton<SignalGroupToIndexHandle>.Instance.GetSignalGroupId(productId);
            var trialInfo = ListProductTrialedInfo?.FirstOrDefault(e => e.productCode == signalId);
            if (trialInfo != null)
            {
                // The server-reported usage count, and 0 when no entry exists for the mapped id.
                result = trialInfo.usedTimes;
            }
            return result;
        }
    }
}
