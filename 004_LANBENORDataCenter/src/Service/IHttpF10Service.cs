/*
 * Declares the HTTP queries behind a security's F10 pages: indicators, large trades, top-ten
 * holders, company profile, financial statements, dividends, business composition, reminders and
 * industry comparison, plus market-wide new-stock and trading-market views. Every method reports
 * through a callback except GetFiveCustomers and GetFiveSupplier, which return lists directly.
 * Many methods pass a requestGuid string next to the stock code. Others wrap their argument in a
 * BaseRequestModel and get that wrapper type back holding the response. Some pairs split a date
 * lookup from the data query: GetTopTenShareholdersEndDate yields a TopTenShareholdersEndDate
 * model, and GetTopTenShareholders takes an enddate string.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpF10Service
    {
        void GetIndicatorsInfo(string secCode, string requestGuid, Action<HttpResponseSingleData<IndicatorsInfo>> callBack = null);

        /// <summary>
        /// Paged by pageNo and pageSize, and carries a sign string instead of a requestGuid.
        /// </summary>
        void GetLargerTradeInfos(string secCode, int pageNo, int pageSize, string sign, Action<HttpResponseSingleData<LargerTradeInfosList>> callBack = null);
        void GetTopTenShareholdersEndDate(string secCode, string requestGuid, Action<HttpResponseSingleData<TopTenShareholdersEndDate>> callBack = null);
        void GetTopTenShareholders(string secCode, string enddate, string requestGuid, Action<HttpResponseSingleData<TopTenShareholders>> callBack = null);
        /// <summary>
        /// Reuses the TopTenShareholdersEndDate model for tradable-holder report dates, and the
        /// next method reuses TopTenShareholders for its rows.
        /// </summary>
        void GetTopTenTradableShareholdersReportDate(string secCode, string requestGuid, Action<HttpResponseSingleData<TopTenShareholdersEndDate>> callBack = null);
        void GetTopTenTradableShareholders(string secCode, string reportdate, string requestGuid, Action<HttpResponseSingleData<TopTenShareholders>> callBack = null);
        void GetCompanyProfileDto(string secCode, string requestGuid, Action<HttpResponseSingleData<CompanyProfileDto>> callBack = null);



        /// <summary>
        /// reportDateType defaults to 1 and comes before the optional callback, so a caller passing
        /// the callback by position must also supply reportDateType or use a named argument.
        /// </summary>
        void GetReportDate(string SecCode, int financiAlanalysisType, string requestGuid, int reportDateType = 1, Action<HttpResponseSingleData<ReportDate>> callBack = null);

        /// <summary>
        /// Uses the same default of 1 for reportDateType as GetReportDate, and takes the reportdate
        /// string before requestGuid.
        /// </summary>
        void GetMainIndicator(string SecCode, string reportdate, string requestGuid, int reportDateType = 1, Action<HttpResponseSingleData<MainIndicator>> callBack = null);

        /// <summary>
        /// From here through GetCashFlow, reportDateType is required and comes before requestGuid,
        /// the reverse of GetReportDate and GetMainIndicator, so positional calls must follow each
        /// signature.
        /// </summary>
        void GetAssetsAndLiabilities(string SecCode, string reportdate, int reportDateType, string requestGuid, Action<HttpResponseSingleData<AssetsAndLiabilities>> callBack = null);

        void GetIncomeStatement(string SecCode, string reportdate, int reportDateType, string requestGuid, Action<HttpResponseSingleData<IncomeStatementData>> callBack = null);

        void GetCashFlow(string SecCode, string reportdate, int reportDateType, string requestGuid, Action<HttpResponseSingleData<CashFlowData>> callBack = null);

        void GetDividendSituation(string SecCode, string requestGuid, Action<HttpResponseSingleData<DividendSituationData>> callBack = null);

        /// <summary>
        /// Its rows come wrapped in SingleData, as does the result of GetMainCompositionDto, which
        /// takes a reportdate and an int type.
        /// </summary>
        void GetMainCompositionDtoReportDate(string SecCode, string requestGuid, Action<HttpResponseSingleData<SingleData<ReportDateRowsItem>>> callBack = null);

        void GetMainCompositionDto(string SecCode, string reportdate, int type, string requestGuid, Action<HttpResponseSingleData<SingleData<MainCompositionDto>>> callBack = null);


        void GetBigReminder(string secCode, int type, string requestGuid, Action<HttpResponseSingleData<SingleData<BigReminderData>>> callBack = null);

        void GetIndustryComparison(string SecCode, int type, string requestGuid, Action<HttpResponseSingleData<IndustryInfo>> callBack = null);
        /// <summary>
        /// Market-wide paged query with no stock code. Its callback receives a NewStock model
        /// directly rather than an HttpResponse wrapper, as do GetAssociationConcept and
        /// GetCoreTheme below.
        /// </summary>
        void GetNewStockData(int type, int pageNo, int pageSize, int trademarketType, string orderKey, Action<NewStock> callBack = null);

        void GetAssociationConcept(string secCode, string sign, Action<AssociationConceptModel> callBack = null);

        void GetCoreTheme(string secCode, string sign, Action<CoreThemeModelRoot> callBack = null);

        /// <summary>
        /// Takes no request arguments; the callback is its only parameter.
        /// </summary>
        void GetTrademarketGlance(Action<HttpResponseSingleData<TrademarketGlanceData>> callBack = null);

        void GetTrademarketTop(int type, string requestGuid, Action<HttpResponse<TrademarketTopItem>> callBack = null);

        void GetStockTrend(string securitycode, string requestGuid, Action<HttpResponse<StockTrendItem>> callBack = null);
        /// <summary>
        /// Paged by start and limit, and shares the StockTrendItem row type with GetStockTrend.
        /// </summary>
        void GetStockKLine(string securitycode, int start, int limit, string requestGuid, Action<HttpResponse<StockTrendItem>> callBack = null);

        /// <summary>
        /// Starts the BaseRequestModel group: the argument wraps the request payload, and the
        /// callback gets a BaseRequestModel wrapping the result, here a QARoot.
        /// </summary>
        void GetQAAsync(BaseRequestModel<PageReq> req, Action<BaseRequestModel<QARoot>> callBack = null);

        void GetSubCompany(BaseRequestModel<string> req, Action<BaseRequestModel<HttpResponse<SubCompany>>> callBack = null);

        void GetExecutiveProfile(BaseRequestModel<ExecutiveProfileReq> req, Action<BaseRequestModel<HttpResponse<ExecutiveProfileRsp>> > callBack = null);

        void GetFundRasingProject(BaseRequestModel<string> req, Action<BaseRequestModel<HttpResponse<FundRasingItemRsp>>> callBack = null);

        void GetShareTransfer(BaseRequestModel<string> req, Action<BaseRequestModel<HttpResponse<ShareTransferRsp>>> callBack = null);


        /// <summary>
        /// Its callback type nests three wrappers: BaseRequestModel, HttpResponseSingleData and
        /// SingleData.
        /// </summary>
        void GetAdditionalFinacing(BaseRequestModel<string> req, Action<BaseRequestModel<HttpResponseSingleData<SingleData<AdditionalFinaceRsp>>>> callBack = null);

        void GeRiskAsync(BaseRequestModel<string> req, Action<BaseRequestModel<HttpResponse<RiskData>>> callBack = null);

        /// <summary>
        /// Returns its list directly instead of through a callback; GetFiveSupplier shares the
        /// FiveCustomers row type.
        /// </summary>
        List<FiveCustomers> GetFiveCustomers(string SecCode, string requestGuid);
        List<FiveCustomers> GetFiveSupplier(string secCode, string requestGuid);
        void GetNumberOfShareholders(string SecCode, string requestGuid, Action<HttpResponseSingleData<SingleData<NumberOfShareholders>>> callBack = null);
        void GetLiftingRestrictedShares(string secCode, string requestGuid, Action<HttpResponse<LiftingRestrictedShares>> callBack = null);

        void GetBusinessReview(BaseRequestModel<string> req, Action<BaseRequestModel<HttpResponse<BusinessReviewData>>> callBack = null);
    }
}
