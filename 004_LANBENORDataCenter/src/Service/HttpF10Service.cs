/*
 * Wraps a set of per-stock data endpoints, such as shareholders, financial statements, dividends,
 * concepts, Q&A, executives and market tops, as request methods. Each method builds a URL from a
 * constant template plus its arguments and picks the server base: the configured MockApiUrl, or
 * DEFAULT_HTTP_IPADDRESS in most methods when that is blank. It then fetches through
 * HttpServiceBase in one of four ways. Most methods queue GetApiData on a named ThreadPoolManager
 * group and forward the typed result from the completion delegate. Methods taking a
 * BaseRequestModel hand their callback to a base overload, three methods decode JSON from
 * LoadNoSmszApi themselves, and GetFiveCustomers and GetFiveSupplier block and return a list
 * filtered by the response's sign. The class keeps no state between calls.
 */
using Amib.Threading;
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Declares no fields, so nothing is cached between requests. Each request reads
    /// ServerConfigHandler.Instance.MockApiUrl again, which means a changed setting applies to the
    /// next call without rebuilding the service. All network work goes through the inherited
    /// GetApiData and LoadNoSmszApi methods.
    /// </summary>
    internal sealed class HttpF10Service : LANBENOR.DataCenter.Service.HttpServiceBase, LANBENOR.DataCenter.Service.IHttpF10Service
    {
        /// <summary>
        /// Returns as soon as the work item is queued, and callback fires later from the completion
        /// delegate. If the work item throws, the error is only logged and callback is never
        /// invoked, so a caller waiting for a reply must allow for none arriving.
        /// </summary>
        public void GetIndicatorsInfo(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IndicatorsInfo>> callback = null)
        {
            // The URL is the template followed by stockCode, then OPT_SIGN and uId, closed by
            // OPT_INC. uId is appended as given. It is the same value that GetFiveCustomers later
            // compares against the response's sign.
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlIndicatorsInfoFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlIndicatorsInfoName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            // A null, empty or whitespace-only MockApiUrl falls back to DEFAULT_HTTP_IPADDRESS.
            // For example, a configured value of "  " behaves exactly like an unset one.
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // name, reqUrl and mockApiUrl are captured by the work-item delegate after they are
            // computed, so they are fixed at call time. A config change after queueing does not
            // reach this request.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetIndicatorsInfo", 1).QueueWorkItem(delegate (object obj)
            {
                // Uses the five-argument GetApiData overload. Its result travels back as
                // IWorkItemResult.Result, typed only as object until the completion delegate casts
                // it.
                return base.GetApiData<LANBENOR.Model.HttpModel.IndicatorsInfo>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                // Exception is non-null when the work item threw. This delegate runs after the
                // work item finishes, so the caller's callback is invoked from the pool and not
                // from the thread that called this method.
                if (result.Exception == null)
                {
                    // Copying the captured callback to a local before the null test keeps the test
                    // and the call on the same reference. With a null callback the response is
                    // simply dropped.
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IndicatorsInfo>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // The cast has to match the response type GetApiData produces for this T.
                        // If it did not, the InvalidCastException would be raised here, after the
                        // Exception check, and would not be handled by it.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IndicatorsInfo>)result.Result);
                    }
                    return;
                }
                // A failed fetch ends here. The exception is logged and the caller receives no
                // callback at all, not even null.
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Same queued pattern as GetIndicatorsInfo, but paged. pageSize is an int while pageIndex
        /// is a string, and both are written into the URL verbatim.
        /// </summary>
        public void GetLargerTradeInfos(string stockCode, int moneyNum, int pageSize, string pageIndex, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.LargerTradeInfosList>> callback = null)
        {
            // string.Format fills placeholders by array position: {0} stockCode, {1} moneyNum, {2}
            // pageSize, {3} pageIndex. For stockCode "600000", moneyNum 100, pageSize 20 and
            // pageIndex "1", the template receives "600000", 100, 20 and "1" in that order.
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlLargerTradeInfoFormat, new object[]
            {
            stockCode,
            moneyNum,
            pageSize,
            pageIndex
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlLargerTradeInfoName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            // The same blank-to-default fallback as the other queued calls. It is applied before
            // queueing so the work item only sees the resolved address.
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetLargerTradeInfos", 1).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Model.HttpModel.LargerTradeInfosList>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.LargerTradeInfosList>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // The response is forwarded exactly as GetApiData returned it. Its
                        // contents are not checked here, so the consumer must inspect any status
                        // it carries.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.LargerTradeInfosList>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Fetches the TopTenShareholdersEndDate model, the same type
        /// GetTopTenTradableShareholdersReportDate returns. The URL has the stockCode, OPT_SIGN,
        /// uId, OPT_INC layout.
        /// </summary>
        public void GetTopTenShareholdersEndDate(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlTopTenShareholdersEndDateFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlTopTenShareholdersEndDateName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTopTenShareholders", 1).QueueWorkItem(delegate (object obj)
            {
                // Runs on the pool thread. Any exception it throws is captured into
                // result.Exception rather than reaching the caller of this method.
                return base.GetApiData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>)result.Result);
                    }
                    return;
                }
                // Logging is the only trace of a failure. The callback, if any, is simply never
                // invoked for this request.
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Takes reportDate in addition to stockCode and uId and returns the TopTenShareholders
        /// model. The reply reaches callback only when the fetch did not throw.
        /// </summary>
        public void GetTopTenShareholders(string stockCode, string uId, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholders>> callback = null)
        {
            // string.Concat joins the array elements in order with nothing inserted between them,
            // so the literal "&reportDate=" and the two HttpF10 constants are the only separators.
            // A null element is treated as an empty string.
            string reqUrl = string.Concat(new string[]
            {
            LANBENOR.Core.HttpMarkets.AisUrlTopTenShareholdersFormat,
            stockCode,
            "&reportDate=",
            uId,
            LANBENOR.Core.HttpF10.OPT_SIGN,
            reportDate,
            LANBENOR.Core.HttpF10.OPT_INC
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlTopTenShareholdersName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // This group is requested with 5, where most methods here pass 1. The group name and
            // that number are both handed to ThreadPoolManager.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTopTenShareholders", 5).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Model.HttpModel.TopTenShareholders>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholders>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // The cast target must stay HttpResponseSingleData<TopTenShareholders> to
                        // match the GetApiData type argument above.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholders>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Follows the GetTopTenShareholdersEndDate layout with the tradable-shares template. It
        /// reuses the TopTenShareholdersEndDate model for its reply.
        /// </summary>
        public void GetTopTenTradableShareholdersReportDate(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlTopTenTradableShareholdersReportDateFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlTopTenTradableShareholdersReportDateName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTopTenTradableShareholdersReportDate", 5).QueueWorkItem(delegate (object obj)
            {
                // Decodes into TopTenShareholdersEndDate, so the completion cast below names the
                // same model.
                return base.GetApiData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholdersEndDate>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Builds its URL exactly as GetTopTenShareholders does, using the tradable template, and
        /// returns the same TopTenShareholders model.
        /// </summary>
        public void GetTopTenTradableShareholders(string stockCode, string uId, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholders>> callback = null)
        {
            // The elements are concatenated in array order, with a null treated as empty. Only the
            // literal and the two HttpF10 constants separate the values.
            string reqUrl = string.Concat(new string[]
            {
            LANBENOR.Core.HttpMarkets.AisUrlTopTenTradableShareholdersFormat,
            stockCode,
            "&reportDate=",
            uId,
            LANBENOR.Core.HttpF10.OPT_SIGN,
            reportDate,
            LANBENOR.Core.HttpF10.OPT_INC
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlTopTenTradableShareholdersName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // Obtains its group with the same name and argument as
            // GetTopTenTradableShareholdersReportDate, so both methods call ThreadPoolManager with
            // identical inputs.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTopTenTradableShareholdersReportDate", 5).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Model.HttpModel.TopTenShareholders>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholders>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TopTenShareholders>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Single profile fetch for one stock. The URL shape, the address fallback and the
        /// threading follow GetIndicatorsInfo.
        /// </summary>
        public void GetCompanyProfileDto(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.CompanyProfileDto>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlCompanyProfileDtoFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlCompanyProfileDtoName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetCompanyProfileDto", 1).QueueWorkItem(delegate (object obj)
            {
                // The CompanyProfileDto type argument here decides the type the completion
                // delegate must cast to.
                return base.GetApiData<LANBENOR.Model.HttpModel.CompanyProfileDto>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.CompanyProfileDto>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.CompanyProfileDto>)result.Result);
                    }
                    return;
                }
                // Errors are logged, not reported. A caller waiting on this callback sees nothing
                // when the fetch fails.
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// tradeDateMode defaults to 1 and comes before the optional callback. A caller that
        /// supplies callback positionally must therefore also supply tradeDateMode, or pass
        /// callback as a named argument.
        /// </summary>
        public void GetReportDate(string uId, int reportType, string stockCode, int tradeDateMode = 1, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.ReportDate>> callback = null)
        {
            // Placeholders are {0} uId, {1} tradeDateMode, {2} reportType, {3} stockCode, so uId
            // comes first here. For example, uId "u1", reportType 2 and stockCode "000001" with
            // the default mode give the template "u1", 1, 2, "000001".
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlReportDateFormat, new object[]
            {
            uId,
            tradeDateMode,
            reportType,
            stockCode
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlReportDateName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetReportDate", 1).QueueWorkItem(delegate (object obj)
            {
                // The fetched ReportDate response is returned as the work item's result and read
                // back as result.Result.
                return base.GetApiData<LANBENOR.Model.HttpModel.ReportDate>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.ReportDate>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.ReportDate>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Like GetReportDate, tradeDateMode defaults to 1 and sits ahead of the optional callback.
        /// </summary>
        public void GetMainIndicator(string stockCode, string uId, string reportDate, int tradeDateMode = 1, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.MainIndicator>> callback = null)
        {
            // Array order sets the slots: {0} stockCode, {1} tradeDateMode, {2} uId, {3}
            // reportDate.
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlMainIndicatorFormat, new object[]
            {
            stockCode,
            tradeDateMode,
            uId,
            reportDate
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlMainIndicatorName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetMainIndicator", 1).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Model.HttpModel.MainIndicator>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.MainIndicator>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.MainIndicator>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Queued fetch of the AssetsAndLiabilities model for one stock and report. The int
        /// reportType and the string reportDate go straight into the URL.
        /// </summary>
        public void GetAssetsAndLiabilities(string stockCode, string uId, int reportType, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.AssetsAndLiabilities>> callback = null)
        {
            // Array order sets the slots: stockCode {0}, reportType {1}, uId {2}, reportDate {3}.
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlMainIndicatorFormat, new object[]
            {
            stockCode,
            reportType,
            uId,
            reportDate
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlAssetsAndLiabilitiesName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetAssetsAndLiabilities", 1).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Model.HttpModel.AssetsAndLiabilities>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.AssetsAndLiabilities>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // The cast must name AssetsAndLiabilities, the same type passed to
                        // GetApiData above.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.AssetsAndLiabilities>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Takes the same parameters and uses the same URL slot order as GetAssetsAndLiabilities.
        /// Only the request name and the IncomeStatementData result type differ.
        /// </summary>
        public void GetIncomeStatement(string stockCode, string uId, int reportType, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IncomeStatementData>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlMainIndicatorFormat, new object[]
            {
            stockCode,
            reportType,
            uId,
            reportDate
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlIncomeStatementName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetIncomeStatement", 1).QueueWorkItem(delegate (object obj)
            {
                // The request name here is AisUrlIncomeStatementName, and the reply is decoded as
                // IncomeStatementData.
                return base.GetApiData<LANBENOR.Model.HttpModel.IncomeStatementData>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IncomeStatementData>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IncomeStatementData>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Takes the same parameters and slot order as GetIncomeStatement, but uses
        /// AisUrlCashFlowName and the CashFlowData result type.
        /// </summary>
        public void GetCashFlow(string stockCode, string uId, int reportType, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.CashFlowData>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlMainIndicatorFormat, new object[]
            {
            stockCode,
            reportType,
            uId,
            reportDate
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlCashFlowName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetCashFlow", 1).QueueWorkItem(delegate (object obj)
            {
                // Decodes into CashFlowData, so the completion cast must keep that type.
                return base.GetApiData<LANBENOR.Model.HttpModel.CashFlowData>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.CashFlowData>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.CashFlowData>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Applies the stockCode, OPT_SIGN, uId, OPT_INC layout to AisUrlDividendsHSitFormat. The
        /// request name used is AisUrlDividendsSitName.
        /// </summary>
        public void GetDividendSituation(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.DividendSituationData>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlDividendsHSitFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlDividendsSitName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetDividendSituation", 1).QueueWorkItem(delegate (object obj)
            {
                // Returns HttpResponseSingleData<DividendSituationData> through result.Result for
                // the completion delegate.
                return base.GetApiData<LANBENOR.Model.HttpModel.DividendSituationData>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.DividendSituationData>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.DividendSituationData>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Takes no uId, so the URL carries no OPT_SIGN pair. The three-argument string.Format
        /// overload fills {0} stockCode, {1} mode, {2} reportDate.
        /// </summary>
        public void GetIndustryComparison(string stockCode, int mode, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IndustryInfo>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlIndustryComparisonFormat, stockCode, mode, reportDate);
            string name = LANBENOR.Core.HttpMarkets.AisUrlIndustryComparisonName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTrademarketTop", 1).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Model.HttpModel.IndustryInfo>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IndustryInfo>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // Forwards the IndustryInfo response unchanged when no exception occurred.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.IndustryInfo>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// The result is wrapped twice, HttpResponseSingleData around
        /// SingleData&lt;ReportDateRowsItem&gt;, and the completion cast must name the same
        /// nesting.
        /// </summary>
        public void GetMainCompositionDtoReportDate(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.ReportDateRowsItem>>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlMainCompositionDtoReportDateFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlMainCompositionDtoReportDateName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetMainCompositionDtoReportDate", 1).QueueWorkItem(delegate (object obj)
            {
                // The nested type argument passed here must match the callback's type exactly, or
                // the cast below fails.
                return base.GetApiData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.ReportDateRowsItem>>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.ReportDateRowsItem>>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.ReportDateRowsItem>>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Slots are {0} stockCode, {1} uId, {2} reportType, {3} reportDate. uId sits second here,
        /// not third as in the financial-statement methods.
        /// </summary>
        public void GetMainCompositionDto(string stockCode, string uId, int reportType, string reportDate, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.MainCompositionDto>>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlMainCompositionDtoFormat, new object[]
            {
            stockCode,
            uId,
            reportType,
            reportDate
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlMainCompositionDtoName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetMainCompositionDto", 1).QueueWorkItem(delegate (object obj)
            {
                // Returns the double-wrapped SingleData<MainCompositionDto> response for the
                // completion delegate to cast.
                return base.GetApiData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.MainCompositionDto>>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.MainCompositionDto>>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.MainCompositionDto>>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// disclosureType is an int placed between the other two values: {0} stockCode, {1}
        /// disclosureType, {2} uId.
        /// </summary>
        public void GetBigReminder(string stockCode, int disclosureType, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.BigReminderData>>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.UrlBigReminderFormat, stockCode, disclosureType, uId);
            string name = LANBENOR.Core.HttpMarkets.UrlBigReminderName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The work item is written as a lambda calling this.GetApiData. This class declares no
            // GetApiData of its own, so the call reaches the same inherited method the other
            // methods call through base.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetMainCompositionDto", 1).QueueWorkItem((object obj) => this.GetApiData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.BigReminderData>>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX), null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.BigReminderData>>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // Forwards the double-wrapped BigReminderData response as is; a thrown
                        // exception instead goes to the log below.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.BigReminderData>>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Hands a completion delegate to LoadNoSmszApi and decodes the JSON itself instead of
        /// queueing GetApiData. The caller gets a NewStock object on HTTP 200 and null on any other
        /// status.
        /// </summary>
        public void GetNewStockData(int isNew, int pageNo, int pageSize, int hasCurPrice, string tmpMark, Action<LANBENOR.Model.HttpModel.NewStock> callback = null)
        {
            // Placeholder order differs from parameter order: {0} pageNo, {1} pageSize, {2} isNew,
            // {3} hasCurPrice, {4} tmpMark. So GetNewStockData(1, 2, 20, 0, "x") fills the
            // template with 2, 20, 1, 0, "x".
            string reqUrl = string.Format(LANBENOR.Core.HttpIPO.Api_newstock_contents_format, new object[]
            {
            pageNo,
            pageSize,
            isNew,
            hasCurPrice,
            tmpMark
            });
            string name = LANBENOR.Core.HttpIPO.Api_newstock_contents_name;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            base.LoadNoSmszApi(name, reqUrl, delegate (LANBENOR.Utility.HttpResult httpResult)
            {
                // Only exactly 200 counts as success. Other success codes such as 204 also take
                // the null branch below.
                if (httpResult.StatusCode == HttpStatusCode.OK)
                {
                    // The body text in httpResult.Html is deserialized with a null first argument
                    // and no converters, and the result is passed on unchanged. If deserialization
                    // throws, no callback is invoked from this delegate.
                    LANBENOR.Model.HttpModel.NewStock arg = httpResult.Html.JsonDeserialize<LANBENOR.Model.HttpModel.NewStock>(null, new JsonConverter[0]);
                    callback?.Invoke(arg);
                    return;
                }
                Action<LANBENOR.Model.HttpModel.NewStock> callback2 = callback;
                if (callback2 != null)
                {
                    // Null stands for any non-200 status. The callback cannot tell, for example, a
                    // 404 from a 500.
                    callback2(null);
                }
            }, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Takes the same LoadNoSmszApi route as GetNewStockData, with the stockCode, OPT_SIGN,
        /// uId, OPT_INC URL. callback receives a deserialized AssociationConceptModel, or null when
        /// the status is not 200.
        /// </summary>
        public void GetAssociationConcept(string stockCode, string uId, Action<LANBENOR.Model.HttpModel.AssociationConceptModel> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlAssociationConceptFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlAssociationConceptName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            base.LoadNoSmszApi(name, reqUrl, delegate (LANBENOR.Utility.HttpResult httpResult)
            {
                if (httpResult.StatusCode == HttpStatusCode.OK)
                {
                    // The JSON body is mapped straight onto AssociationConceptModel, with no
                    // wrapper type as in the queued methods.
                    LANBENOR.Model.HttpModel.AssociationConceptModel arg = httpResult.Html.JsonDeserialize<LANBENOR.Model.HttpModel.AssociationConceptModel>(null, new JsonConverter[0]);
                    callback?.Invoke(arg);
                    return;
                }
                Action<LANBENOR.Model.HttpModel.AssociationConceptModel> callback2 = callback;
                if (callback2 != null)
                {
                    callback2(null);
                }
            }, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Same route and status rule as GetAssociationConcept. A 200 reply is decoded into
        /// CoreThemeModelRoot, and any other status produces null.
        /// </summary>
        public void GetCoreTheme(string stockCode, string uId, Action<LANBENOR.Model.HttpModel.CoreThemeModelRoot> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlCoreThemeFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlCoreThemeName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            base.LoadNoSmszApi(name, reqUrl, delegate (LANBENOR.Utility.HttpResult httpResult)
            {
                if (httpResult.StatusCode == HttpStatusCode.OK)
                {
                    // Deserializes the whole body as CoreThemeModelRoot and forwards it.
                    LANBENOR.Model.HttpModel.CoreThemeModelRoot arg = httpResult.Html.JsonDeserialize<LANBENOR.Model.HttpModel.CoreThemeModelRoot>(null, new JsonConverter[0]);
                    callback?.Invoke(arg);
                    return;
                }
                Action<LANBENOR.Model.HttpModel.CoreThemeModelRoot> callback2 = callback;
                if (callback2 != null)
                {
                    callback2(null);
                }
            }, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Takes no inputs. The request is identified only by its name, since reqUrl is passed as
        /// string.Empty.
        /// </summary>
        public void GetTrademarketGlance(Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TrademarketGlanceData>> callback = null)
        {
            string name = LANBENOR.Core.HttpMarkets.AisUrlTrademarketGlanceName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTrademarketTop", 1).QueueWorkItem(delegate (object obj)
            {
                // Passes string.Empty in the URL position, so GetApiData gets no path or query
                // beyond what the name and prefix supply.
                return base.GetApiData<LANBENOR.Model.HttpModel.TrademarketGlanceData>(name, string.Empty, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TrademarketGlanceData>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Model.HttpModel.TrademarketGlanceData>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Two-value template: {0} sortType, {1} uId.
        /// </summary>
        public void GetTrademarketTop(int sortType, string uId, Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.TrademarketTopItem>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlTrademarketTopFormat, sortType, uId);
            string name = LANBENOR.Core.HttpMarkets.AisUrlTrademarketTopName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTrademarketTop", 1).QueueWorkItem(delegate (object obj)
            {
                // The trailing null selects the GetApiData overload that yields HttpResponse<T>,
                // the same call GetFiveCustomers assigns to HttpResponse<FiveCustomers>. That is
                // why the cast below targets HttpResponse rather than HttpResponseSingleData.
                return base.GetApiData<LANBENOR.Model.HttpModel.TrademarketTopItem>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX, null);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.TrademarketTopItem>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.TrademarketTopItem>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Returns StockTrendItem inside HttpResponse, the same wrapper and model GetStockKLine
        /// uses. The URL has the stockCode, OPT_SIGN, uId, OPT_INC layout.
        /// </summary>
        public void GetStockTrend(string stockCode, string uId, Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.StockTrendItem>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlStockTrendFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlStockTrendName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTrademarketTop", 1).QueueWorkItem(delegate (object obj)
            {
                // Uses the HttpResponse-returning overload, selected by the trailing null, to
                // match the callback's HttpResponse<StockTrendItem>.
                return base.GetApiData<LANBENOR.Model.HttpModel.StockTrendItem>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX, null);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.StockTrendItem>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.StockTrendItem>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Slots are {0} stockCode, {1} klineType, {2} num, {3} uId. The reply is decoded as
        /// StockTrendItem, like GetStockTrend's.
        /// </summary>
        public void GetStockKLine(string stockCode, int klineType, int num, string uId, Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.StockTrendItem>> callback = null)
        {
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlStockKLineFormat, new object[]
            {
            stockCode,
            klineType,
            num,
            uId
            });
            string name = LANBENOR.Core.HttpMarkets.AisUrlStockKLineName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetTrademarketTop", 1).QueueWorkItem(delegate (object obj)
            {
                // Uses the same overload and model as GetStockTrend, so both callbacks take
                // HttpResponse<StockTrendItem>.
                return base.GetApiData<LANBENOR.Model.HttpModel.StockTrendItem>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX, null);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.StockTrendItem>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.StockTrendItem>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Requires reqData and reqData.Content to be non-null, because their fields are read
        /// directly. A null throws NullReferenceException before any request is sent.
        /// </summary>
        public void GetQAAsync(LANBENOR.Model.BaseRequestModel<LANBENOR.Model.PageReq> reqData, Action<LANBENOR.Model.BaseRequestModel<QARoot>> callback = null)
        {
            // The page request supplies {0} stockCode, {1} pageNo, {2} pageSize.
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.UrlFormatExitQA, reqData.Content.stockCode, reqData.Content.pageNo, reqData.Content.pageSize);
            string name = LANBENOR.Core.HttpMarkets.UrlNameExitQA;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The two-type overload receives reqData and callback itself. This method neither
            // queues work nor inspects the reply, so how and when callback fires is decided by
            // that base method.
            base.GetApiData<LANBENOR.Model.PageReq, QARoot>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Returns silently when IsNullOrEmpty reports the request empty, and callback is not
        /// invoked in that case.
        /// </summary>
        public void GetSubCompany(LANBENOR.Model.BaseRequestModel<string> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponse<SubCompany>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            // Content is a plain string appended after the template and closed by OPT_INC. This
            // URL has no OPT_SIGN and uId pair.
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlSubCompanyFormat + reqData.Content + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlSubCompanyName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The response type argument, HttpResponse<SubCompany>, must match the type inside the
            // callback's BaseRequestModel for this call to compile.
            base.GetApiData<string, LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.SubCompany>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Skips the call and the callback when IsNullOrEmpty holds for reqData. Otherwise Content
        /// supplies the two URL values.
        /// </summary>
        public void GetExecutiveProfile(LANBENOR.Model.BaseRequestModel<LANBENOR.Model.HttpModel.ExecutiveProfileReq> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponse<ExecutiveProfileRsp>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            // securityCode fills {0} and type fills {1} of AisUrlSupervisorsFormat. The request
            // name comes from AisUrlExecutiveProfileName.
            string reqUrl = string.Format(LANBENOR.Core.HttpMarkets.AisUrlSupervisorsFormat, reqData.Content.securityCode, reqData.Content.type);
            string name = LANBENOR.Core.HttpMarkets.AisUrlExecutiveProfileName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The base overload owns the request from here, including delivering
            // HttpResponse<ExecutiveProfileRsp> to callback.
            base.GetApiData<LANBENOR.Model.HttpModel.ExecutiveProfileReq, LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.ExecutiveProfileRsp>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Content is the only URL value, appended to the fund-raising template and closed by
        /// OPT_INC. An empty request returns without a callback.
        /// </summary>
        public void GetFundRasingProject(LANBENOR.Model.BaseRequestModel<string> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponse<FundRasingItemRsp>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlFundRasingFormat + reqData.Content + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlFundRasingName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The reply type is HttpResponse<FundRasingItemRsp>, wrapped by the base method in a
            // BaseRequestModel for callback.
            base.GetApiData<string, LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.FundRasingItemRsp>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Follows the GetFundRasingProject pattern: empty input returns early, and otherwise
        /// Content is appended between the template and OPT_INC.
        /// </summary>
        public void GetShareTransfer(LANBENOR.Model.BaseRequestModel<string> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponse<ShareTransferRsp>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlShareTransferFormat + reqData.Content + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlShareTransferName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The base method delivers HttpResponse<ShareTransferRsp> to callback inside a
            // BaseRequestModel.
            base.GetApiData<string, LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.ShareTransferRsp>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Unlike its request-model siblings, the reply is
        /// HttpResponseSingleData&lt;SingleData&lt;AdditionalFinaceRsp&gt;&gt;, and the type
        /// arguments below repeat that nesting.
        /// </summary>
        public void GetAdditionalFinacing(LANBENOR.Model.BaseRequestModel<string> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.AdditionalFinaceRsp>>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlAdditionalFinacingFormat + reqData.Content + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlAdditionalFinacingName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // Both generic arguments must line up with the callback type for the call to compile.
            base.GetApiData<string, LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.AdditionalFinaceRsp>>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Empty input returns without a callback. Otherwise Content is appended to UrlFormatRisk
        /// and closed by OPT_INC.
        /// </summary>
        public void GeRiskAsync(LANBENOR.Model.BaseRequestModel<string> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponse<RiskData>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            string reqUrl = LANBENOR.Core.HttpMarkets.UrlFormatRisk + reqData.Content + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.UrlNameRisk;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The response type here is HttpResponse<RiskData>, from the LANBENOR.Model namespace
            // rather than HttpModel.
            base.GetApiData<string, LANBENOR.Core.HttpResponse<LANBENOR.Model.RiskData>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
        /// <summary>
        /// Synchronous: it blocks the calling thread for the whole request and returns the list
        /// directly, unlike the callback-based methods.
        /// </summary>
        public List<FiveCustomers> GetFiveCustomers(string stockCode, string uId)
        {
            // Starts as an empty list, so a missing reply or a rejected sign yields an empty
            // result rather than null.
            List<FiveCustomers> list = new List<FiveCustomers>();
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlFiveCustomersFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlFiveCustomersName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // Calls the overload whose trailing null makes it return HttpResponse<T>.
            LANBENOR.Core.HttpResponse<FiveCustomers> apiData = base.GetApiData<FiveCustomers>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX, null);
            // The reply is accepted only when its sign equals the uId sent in the URL, using
            // string.Equals, which is ordinal and case-sensitive. With uId "a1", a sign of "a1"
            // returns data, while "A1" or null returns the empty list.
            if (apiData != null && apiData.sign != null && apiData.sign.Equals(uId))
            {
                // data is taken as is. If an accepted reply has null data, the method returns
                // null, not the empty list.
                list = apiData.data;
            }
            return list;
        }
        /// <summary>
        /// Applies the same sign check and empty-list default as GetFiveCustomers to the supplier
        /// template. The result also uses the FiveCustomers model.
        /// </summary>
        public List<FiveCustomers> GetFiveSupplier(string stockCode, string uId)
        {
            List<FiveCustomers> list = new List<FiveCustomers>();
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlFiveSupplierFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlFiveSupplierName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            LANBENOR.Core.HttpResponse<FiveCustomers> apiData = base.GetApiData<FiveCustomers>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX, null);
            // Compares sign with uId the same way GetFiveCustomers does; a mismatch or a null
            // reply leaves the empty list in place.
            if (apiData != null && apiData.sign != null && apiData.sign.Equals(uId))
            {
                list = apiData.data;
            }
            return list;
        }
        /// <summary>
        /// Queued fetch with the stockCode, OPT_SIGN, uId, OPT_INC URL. The reply is the
        /// double-wrapped SingleData&lt;NumberOfShareholders&gt;.
        /// </summary>
        public void GetNumberOfShareholders(string stockCode, string uId, Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.NumberOfShareholders>>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlNumberOfShareholdersFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlNumberOfShareholdersName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetNumberOfShareholders", 1).QueueWorkItem(delegate (object obj)
            {
                return base.GetApiData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.NumberOfShareholders>>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.NumberOfShareholders>>> callback2 = callback;
                    if (callback2 != null)
                    {
                        // Forwards the response unchanged; a thrown exception is logged below
                        // instead.
                        callback2((LANBENOR.Core.HttpResponseSingleData<LANBENOR.Core.SingleData<LANBENOR.Model.HttpModel.NumberOfShareholders>>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Queued fetch whose reply type, HttpResponse&lt;LiftingRestrictedShares&gt;, comes from
        /// the trailing-null GetApiData overload.
        /// </summary>
        public void GetLiftingRestrictedShares(string stockCode, string uId, Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.LiftingRestrictedShares>> callback = null)
        {
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlLiftingRestrictedSharesFormat + stockCode + LANBENOR.Core.HttpF10.OPT_SIGN + uId + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlLiftingRestrictedSharesName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            ThreadPoolManager.GetThreadPoolWorkItemsGroup("GetLiftingRestrictedShares", 1).QueueWorkItem(delegate (object obj)
            {
                // The trailing null selects the HttpResponse<T> overload that matches this
                // callback's type.
                return base.GetApiData<LANBENOR.Model.HttpModel.LiftingRestrictedShares>(name, reqUrl, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX, null);
            }, null, delegate (IWorkItemResult result)
            {
                if (result.Exception == null)
                {
                    Action<LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.LiftingRestrictedShares>> callback2 = callback;
                    if (callback2 != null)
                    {
                        callback2((LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.LiftingRestrictedShares>)result.Result);
                    }
                    return;
                }
                LoggerHelper.Logger.Error(result.Exception);
            });
        }
        /// <summary>
        /// Empty input returns without a callback. Otherwise Content is appended to the
        /// business-review template and closed by OPT_INC.
        /// </summary>
        public void GetBusinessReview(LANBENOR.Model.BaseRequestModel<string> reqData, Action<LANBENOR.Model.BaseRequestModel<LANBENOR.Core.HttpResponse<BusinessReviewData>>> callback = null)
        {
            if (reqData.IsNullOrEmpty())
            {
                return;
            }
            string reqUrl = LANBENOR.Core.HttpMarkets.AisUrlBusinessReviewFormat + reqData.Content + LANBENOR.Core.HttpF10.OPT_INC;
            string name = LANBENOR.Core.HttpMarkets.AisUrlBusinessReviewName;
            string mockApiUrl = ServerConfigHandler.Instance.MockApiUrl;
            if (string.IsNullOrWhiteSpace(mockApiUrl))
            {
                mockApiUrl = LANBENOR.Core.HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            // The base overload performs the request and hands HttpResponse<BusinessReviewData>,
            // wrapped in a BaseRequestModel, to callback.
            base.GetApiData<string, LANBENOR.Core.HttpResponse<LANBENOR.Model.HttpModel.BusinessReviewData>>(name, reqUrl, reqData, callback, 10000, mockApiUrl, LANBENOR.Core.HttpF10.API_AIS_PREFIX);
        }
    }
}
