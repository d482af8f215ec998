/*
 * Caches financial report rows for one security, kept apart by report kind and period type, and
 * tells the view through DataLoaded when a kind's list is ready. Init picks the security and a
 * fresh request tag. LoadData fetches the list of report dates for a kind and period, then loads
 * rows starting from the first date, and LoadNextData continues from the last row already held.
 * Each reply is checked against the current tag and period before use. New rows are deduplicated
 * by report date and appended to a cached list, and that same list instance is then exposed
 * through the matching public property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using LANBENOR.Utility;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 财务模型
    /// </summary>
    public class FinancialViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// 财务数据加载完成回调
        /// </summary>
        public Action<FinancialType> DataLoaded;

        /// <summary>
        /// 报告日期键值对
        /// </summary>
        Dictionary<string, List<string>> Dic_Financial_Reportdates = new Dictionary<string, List<string>>();
        /// <summary>
        /// 财务数据键值对
        /// </summary>
        Dictionary<string,object> Dic_Financial_Datas = new Dictionary<string,object>();

        /// <summary>
        /// 构造
        /// </summary>
        public FinancialViewModel()
        {
            // These lists only serve until the first load. GetDataSource and the Init* callbacks
            // replace each property with the list kept in Dic_Financial_Datas, so from then on the
            // property and the cache share one instance.
            MainIndicatorRowsItems = new List<MainIndicatorRowsItem>();
            IncomeStatements = new List<IncomeStatement>();
            AssetsAndLiabilitiesRowsItems = new List<AssetsAndLiabilitiesRowsItem>();
            CashFlows = new List<CashFlow>();
        }
        /// <summary>
        /// 当前相应标识
        /// </summary>
        public string SecCode { get; set; }
        /// <summary>
        /// 当前请求标告
        /// </summary>
        public string RequestGuid { get; private set; }
        /// <summary>
        /// 当前报告日期类型
        /// </summary>
        public int ReportDateType { get; set; }
        /// <summary>
        /// 当前利润表集合
        /// </summary>
        public List<IncomeStatement> IncomeStatements { get; set; }
        /// <summary>
        /// 当前资产负债集合
        /// </summary>
        public List<AssetsAndLiabilitiesRowsItem> AssetsAndLiabilitiesRowsItems { get; set; }
        /// <summary>
        /// 当前现金流量表集合
        /// </summary>
        public List<CashFlow> CashFlows { get; set; }
        /// <summary>
        /// 当前主要指标集合
        /// </summary>
        public List<MainIndicatorRowsItem> MainIndicatorRowsItems { get; set; }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="secCode"></param>
        public void Init(string secCode)
        {
            // Calling Init again with the same code keeps every cache and the current RequestGuid,
            // so data already loaded is reused. It must run at least once before any load, because
            // the reply handlers call RequestGuid.Equals.
            if (secCode != SecCode)
            {
                SecCode = secCode;
                // A new 32-digit hex tag ("N" format, no hyphens) is sent with every request, and
                // replies that carry the previous tag are ignored by the handlers.
                RequestGuid = Guid.NewGuid().ToString("N");
                // The property lists are cleared before the dictionaries because, once loaded,
                // they are the same instances stored in Dic_Financial_Datas. This empties them for
                // anyone still holding a reference, and clearing the dictionary then makes
                // GetSource create fresh lists.
                MainIndicatorRowsItems.Clear();
                IncomeStatements.Clear();
                AssetsAndLiabilitiesRowsItems.Clear();
                CashFlows.Clear();
                Dic_Financial_Reportdates.Clear();
                Dic_Financial_Datas.Clear();
            }
        }

        /// <summary>
        /// 获取报告数量
        /// </summary>
        /// <param name="reportDateType">报告日期类型</param>
        /// <param name="type">财务类型</param>
        /// <returns>报告数量</returns>
        public int GetAmount(int? reportDateType = null, FinancialType type = FinancialType.MainIndicator)
        {
            int amount = 0;
                // Null is treated as MainIndicator. A given period type is written into
                // ReportDateType as a side effect, so later loads use it too.
                if (type == FinancialType.Null) type = FinancialType.MainIndicator;
                if (reportDateType.HasValue) ReportDateType = reportDateType.Value;
                // The key joins the enum name and the period type; for example, MainIndicator with
                // period 1 gives "MainIndicator-1". LoadData and GetSource build their keys in the
                // same format.
                string key = string.Format("{0}-{1}", type, ReportDateType);
                // Returns 0 until LoadData has stored a date list for this key. The count is of
                // report dates, not of rows loaded.
                if (Dic_Financial_Reportdates.ContainsKey(key) && Dic_Financial_Reportdates[key] != null)
                    amount = Dic_Financial_Reportdates[key].Count;
            return amount;
        }
        /// <summary>
        /// 重置信息
        /// </summary>
        /// <param name="reportDateType"></param>
        public void Refresh(int reportDateType)
        { 
           
        }

        /// <summary>
        /// 加载指定类型以及报告期的折叠
        /// </summary>
        /// <param name="reportDateType">报告期日历类型，1：年报，2：三季报，3：中报，4：一季报</param>
        /// <param name="type">财报类型，1：主要财务模型，2：利润报表，3：资产负债报表，4：现金流量表</param>
        public void LoadData(int? reportDateType = null, FinancialType type = FinancialType.MainIndicator)
        {
            // Same normalisation as GetAmount: Null becomes MainIndicator, and a given period
            // overwrites ReportDateType.
            if (type == FinancialType.Null) type = FinancialType.MainIndicator;
            if (reportDateType.HasValue) ReportDateType = reportDateType.Value;
            string key = string.Format("{0}-{1}", type, ReportDateType);
            // A stored date list means this kind and period was fetched before. The cached rows
            // are then published without a request, and DataLoaded fires before LoadData returns.
            if (Dic_Financial_Reportdates.ContainsKey(key))
            {
                this.GetDataSource(type);
            }
            else
            {
                switch (type)
                {
                    case FinancialType.Null:
                        this.GetDataSource(type);
                        break;
                    default:
                        // On a first visit the report-date list is requested. The callback
                        // captures key, so the dates are filed under the kind and period of this
                        // call even if ReportDateType has changed since.
                        DataCenterContext.Get<IHttpF10Service>().GetReportDate(SecCode, (int)type, RequestGuid, ReportDateType,
                            (singleData) =>
                            {
                                ReportDate data = singleData?.data;
                                // Dates are kept only when the reply carries the current
                                // RequestGuid and has at least one row. Rows with an empty
                                // reportdate are skipped, so the stored list can be shorter than
                                // rows.
                                if (RequestGuid.Equals(singleData?.sign) && data != null &&
                                    data?.rows != null && data?.rows?.Count != 0)
                                {
                                    List<string> vs = new List<string>();
                                    data?.rows?.ForEach((reportMdl) =>
                                    {
                                        if (!string.IsNullOrEmpty(reportMdl.reportdate))
                                        {
                                            vs.Add(reportMdl.reportdate);
                                        }
                                    });
                                    // The key may already exist from an overlapping call for the
                                    // same kind and period. It is therefore overwritten here,
                                    // because Dictionary.Add would throw on a duplicate key.
                                    if (this.Dic_Financial_Reportdates.ContainsKey(key))
                                    {
                                        Dic_Financial_Reportdates[key] = vs;
                                    }
                                    else
                                    {
                                        Dic_Financial_Reportdates.Add(key, vs);
                                    }
                                }
                                else
                                {
                                    // A stale or empty reply stores no dates. Instead it publishes
                                    // whatever rows are cached for the kind, possibly a new empty
                                    // list, so the view still receives DataLoaded.
                                    GetDataSource(type);
                                    return;
                                }
                                // Loading starts from the first non-empty date the service returns.
                                var firstMdl = data?.rows?.FirstOrDefault(r => !string.IsNullOrEmpty(r.reportdate));
                                // If every row had an empty date, the stored list is empty and
                                // firstMdl is null. Nothing is then loaded, and DataLoaded is not
                                // raised for this call.
                                if (firstMdl != null)
                                {
                                    // Each Init* method is called with CanExecute left true, so it
                                    // raises DataLoaded once its rows arrive.
                                    switch (type)
                                    {
                                        case FinancialType.Null:
                                            break;
                                        case FinancialType.MainIndicator:
                                            InitMainIndicator(firstMdl.reportdate);
                                            break;
                                        case FinancialType.IncomeStatement:
                                            InitIncomeStatement(firstMdl.reportdate);
                                            break;
                                        case FinancialType.AssetsAndLiabilities:
                                            InitAssetsAndLiabilities(firstMdl.reportdate);
                                            break;
                                        case FinancialType.CashFlow:
                                            InitCashFlow(firstMdl.reportdate);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            });
                        break;
                }
            }
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <param name="type"></param>
        private void GetDataSource(FinancialType type)
        {
            // Points the property at the cached list for the current ReportDateType, creating an
            // empty list if none is stored. DataLoaded is then raised even for Null, which assigns
            // nothing.
            switch (type)
            {
                case FinancialType.Null:
                    break;
                case FinancialType.MainIndicator:
                    MainIndicatorRowsItems = this.GetSource<List<MainIndicatorRowsItem>>(FinancialType.MainIndicator);
                    break;
                case FinancialType.IncomeStatement:
                    IncomeStatements = this.GetSource<List<IncomeStatement>>(FinancialType.IncomeStatement);
                    break;
                case FinancialType.AssetsAndLiabilities:
                    AssetsAndLiabilitiesRowsItems = this.GetSource<List<AssetsAndLiabilitiesRowsItem>>(FinancialType.AssetsAndLiabilities);
                    break;
                case FinancialType.CashFlow:
                    CashFlows = this.GetSource<List<CashFlow>>(FinancialType.CashFlow);
                    break;
                default:
                    break;
            }
            DataLoaded?.Invoke(type);
        }

        /// <summary>
        /// 加载下一份财务指标
        /// </summary>
        /// <param name="reportDateType"></param>
        /// <param name="type"></param>
        public void LoadNextData(int? reportDateType = null, FinancialType type = FinancialType.MainIndicator)
        {
            if (type == FinancialType.Null) type = FinancialType.MainIndicator;
            if (reportDateType.HasValue) ReportDateType = reportDateType.Value;

            // The reportdate of the last row held becomes the date passed to the next request;
            // with no rows yet, nothing is requested. The property still holds the list of
            // whichever period was last published. CanExecute false means these appended rows
            // arrive without a DataLoaded call.
            switch (type)
            {
                case FinancialType.MainIndicator:
                    var MdlM = MainIndicatorRowsItems?.LastOrDefault();
                    if (MdlM != null)
                        InitMainIndicator(MdlM.reportdate, false);
                    break;
                case FinancialType.IncomeStatement:
                    var MdlI = IncomeStatements?.LastOrDefault();
                    if (MdlI != null)
                        InitIncomeStatement(MdlI.reportdate, false);
                    break;
                case FinancialType.AssetsAndLiabilities:
                    var MdlA = AssetsAndLiabilitiesRowsItems?.LastOrDefault();
                    if (MdlA != null)
                        InitAssetsAndLiabilities(MdlA.reportdate, false);
                    break;
                case FinancialType.CashFlow:
                    var MdlC = CashFlows?.LastOrDefault();
                    if (MdlC != null)
                        InitCashFlow(MdlC.reportdate, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化主要指标
        /// </summary>
        /// <param name="reportdate"></param>
        private void InitMainIndicator(string reportdate, bool CanExecute = true)
        {
            reportdate = this.CheckReportdate(reportdate);
            int period = ReportDateType;
            // Income-statement rows for the same date are fetched and merged into their own cache
            // first, because the main-indicator rows below take net profit and revenue from them.
            DataCenterContext.Get<IHttpF10Service>().GetIncomeStatement(SecCode, reportdate, ReportDateType, RequestGuid, (singleData) =>
            {
                // Replies are tagged with the RequestGuid they were sent with. After Init switches
                // to another security, late replies for the old one are dropped here instead of
                // being merged into the new caches; so are replies for a period no longer chosen.
                if (!RequestGuid.Equals(singleData?.sign) || period != ReportDateType)
                    return;
                var list = this.GetSource<List<IncomeStatement>>(FinancialType.IncomeStatement);
                singleData?.data?.rows?.ForEach(x =>
                {
                    if (!this.CheckRepeat<IncomeStatement>(list, x))
                    { list?.Add(x); }
                });
                // IncomeStatements is updated here, but no DataLoaded call is made for
                // IncomeStatement; only the main-indicator event can fire from this method.
                IncomeStatements = list;

                // This request is nested in the first callback, so it goes out only after the
                // income rows are in the cache.
                DataCenterContext.Get<IHttpF10Service>().GetMainIndicator(SecCode, reportdate, RequestGuid, ReportDateType, (singleDataM) =>
                {
                    if (!RequestGuid.Equals(singleDataM?.sign) || period != ReportDateType)
                        return;
                    var Mlist = this.GetSource<List<MainIndicatorRowsItem>>(FinancialType.MainIndicator);
                    singleDataM?.data?.rows?.ForEach(x =>
                    {
                        if (!this.CheckRepeat<MainIndicatorRowsItem>(Mlist, x))
                        {
                            // Rows are paired by calendar date after parsing, so "2023-12-31" and
                            // "2023-12-31 00:00:00" match. If either string fails to parse, that
                            // pair does not match.
                            var _income = IncomeStatements?.FirstOrDefault(y =>
                            {
                                if (!DateTime.TryParse(x.reportdate, out DateTime xReportDate)) return false;
                                if (!DateTime.TryParse(y.reportdate, out DateTime yReportDate)) return false;
                                return xReportDate.Date == yReportDate.Date;
                            });
                            if (_income != null)
                            {
                                // Only parentnetprofit and operatereve are copied. A
                                // main-indicator row with no matching income row keeps the values
                                // the service sent.
                                x.parentnetprofit = _income.parentnetprofit;
                                x.operatereve = _income.operatereve;
                            }
                            Mlist?.Add(x);
                        }
                    });
                    MainIndicatorRowsItems = Mlist;
                    if (CanExecute)
                        DataLoaded?.Invoke(FinancialType.MainIndicator);
                });
            });
        }
        /// <summary>
        /// 检查报告期的格式
        /// </summary>
        /// <param name="reportdate"></param>
        /// <returns></returns>
        private string CheckReportdate(string reportdate)
        {
            string date = reportdate;
            if (date.EndsWith(".0"))
            {
                date = date.Remove(date.Length - 3, 2);
            }
            return date;
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <returns></returns>
        private T GetSource<T>(FinancialType type) where T : class, new()
        {
            // The key uses the current ReportDateType, so each period type has its own list for
            // each kind.
            string key = string.Format("{0}-{1}", type, ReportDateType);
            var temp = default(T);
            if (this.Dic_Financial_Datas.ContainsKey(key))
            {
                var obj = Dic_Financial_Datas[key];
                // A null entry is replaced by a new T and stored, so later calls get that same
                // instance.
                if (obj == null)
                {
                    obj = new T();
                    Dic_Financial_Datas[key] = obj;
                }
                // An entry of another type yields default(T), which is null; the callers'
                // list?.Add calls then add nothing.
                if (obj is T d)
                {
                    temp = d;
                }
            }
            else
            {
                // A missing key gets a new instance that is stored and returned, so the caller's
                // appends go straight into the cache.
                temp = new T();
                Dic_Financial_Datas.Add(key, temp);
            }
            return temp;
        }
        /// <summary>
        /// 检查是否重复
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="reportDate"></param>
        /// <returns></returns>
        private bool CheckRepeat<T>(List<T> list, T reportDate) where T : class, IFinancialReportDate
        {
            // A row counts as a duplicate only when an existing row has exactly the same
            // reportdate string, compared ordinally; a null list never reports a duplicate.
            // Because this check compares strings and not parsed dates, "2023-12-31" and
            // "2023-12-31 00:00:00" are kept as two rows.
            var old = list?.FirstOrDefault(x => x.reportdate == reportDate.reportdate);
            if (old == null || old is null)
                return false;
            return true;
        }

        /// <summary>
        /// 初始化资产负债
        /// </summary>
        /// <param name="reportdate"></param>
        private void InitAssetsAndLiabilities(string reportdate, bool CanExecute = true)
        {
            reportdate = this.CheckReportdate(reportdate);
            int period = ReportDateType;

            DataCenterContext.Get<IHttpF10Service>().GetAssetsAndLiabilities(SecCode, reportdate, ReportDateType, RequestGuid, (singleData) =>
            {
                // Same tag and period check as in the main-indicator handlers.
                if (!RequestGuid.Equals(singleData?.sign) || period != ReportDateType)
                    return;
                var list = this.GetSource<List<AssetsAndLiabilitiesRowsItem>>(FinancialType.AssetsAndLiabilities);
                singleData?.data?.rows?.ForEach(x =>
                {
                    if (!this.CheckRepeat<AssetsAndLiabilitiesRowsItem>(list, x))
                    {
                        // totalrec is rebuilt for each new row as billrec plus accountrec.
                        // Unparseable values count as 0, and a sum of 0 or less leaves it empty.
                        // For example, "100" and "50.5" give "150.5", while "" and "" give "".
                        x.totalrec = string.Empty;
                        double dtotalrec = 0, daccountrec = 0;
                        double.TryParse(x.billrec, out dtotalrec);
                        double.TryParse(x.accountrec, out daccountrec);
                        if ((dtotalrec + daccountrec) > 0)
                        {
                            x.totalrec = (dtotalrec + daccountrec).ToString();
                        }
                        list?.Add(x);
                    }
                });
                AssetsAndLiabilitiesRowsItems = list;
                if (CanExecute)
                    DataLoaded?.Invoke(FinancialType.AssetsAndLiabilities);
            });
        }
        /// <summary>
        /// 初始化现金流量表
        /// </summary>
        /// <param name="reportdate"></param>
        private void InitCashFlow(string reportdate, bool CanExecute = true)
        {
            reportdate = this.CheckReportdate(reportdate);
            int period = ReportDateType;

            DataCenterContext.Get<IHttpF10Service>().GetCashFlow(SecCode, reportdate, ReportDateType, RequestGuid, (singleData) =>
            {
                if (!RequestGuid.Equals(singleData?.sign) || period != ReportDateType)
                    return;
                var list = this.GetSource<List<CashFlow>>(FinancialType.CashFlow);
                singleData?.data?.rows?.ForEach(x =>
                {
                    // Cash-flow rows, like income rows, are appended as received, with no field
                    // changes.
                    if (!this.CheckRepeat<CashFlow>(list, x))
                    { list?.Add(x); }
                });
                CashFlows = list;
                if (CanExecute)
                    DataLoaded?.Invoke(FinancialType.CashFlow);
            });
        }
        /// <summary>
        /// 初始化利润表
        /// </summary>
        /// <param name="reportdate"></param>
        private void InitIncomeStatement(string reportdate, bool CanExecute = true)
        {
            reportdate = this.CheckReportdate(reportdate);
            int period = ReportDateType;
            // Shares the income cache with InitMainIndicator, so rows already fetched there are
            // not added a second time here.
            DataCenterContext.Get<IHttpF10Service>().GetIncomeStatement(SecCode, reportdate, ReportDateType, RequestGuid, (singleData) =>
            {
                if (!RequestGuid.Equals(singleData?.sign) || period != ReportDateType)
                    return;
                var list = this.GetSource<List<IncomeStatement>>(FinancialType.IncomeStatement);
                singleData?.data?.rows?.ForEach(x =>
                {
                    if (!this.CheckRepeat<IncomeStatement>(list, x))
                    { list?.Add(x); }
                });
                IncomeStatements = list;
                if (CanExecute)
                    DataLoaded?.Invoke(FinancialType.IncomeStatement);
            });
        }
        /// <summary>
        /// 销毁
        /// </summary>
        public void Dispose()
        {
        }
    }
}
