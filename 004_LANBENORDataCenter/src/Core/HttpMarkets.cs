/*
 * Holds only string constants: a Name and a Format that share a stem belong to the same interface,
 * and the Format is the relative path a caller completes before sending it. The Formats come in
 * three shapes. Those ending in "stockCode=" take the stock code appended as is. Those ending in
 * "?" take a whole query built by the caller. Those with numbered placeholders are filled by
 * position with string.Format.
 */
namespace LANBENOR.Core
{
    /// <summary>
    /// Relative paths (Format) and names (Name) of the market data HTTP interfaces. The host comes
    /// from ServerConfigHandler; the F10 paths sit under HttpF10.API_AIS_PREFIX.
    /// </summary>
    public static class HttpMarkets
    {
        /// <summary>
        /// Ends at "?", so no parameter is fixed here and the caller supplies the entire query
        /// string.
        /// </summary>
        public const string AisUrlAdditionalFinacingName = "AdditionalFinacing";
        public const string AisUrlAdditionalFinacingFormat = "additionalFinacing?";

        public const string AisUrlAssetsAndLiabilitiesName = "AssetsAndLiabilities";

        public const string AisUrlAssociationConceptName = "AssociationConcept";
        /// <summary>
        /// The stock code is concatenated directly after "=". HttpF10.OPT_SIGN is the piece that
        /// joins a user id after it.
        /// </summary>
        public const string AisUrlAssociationConceptFormat = "associationConcept?stockCode=";

        public const string AisUrlBusinessReviewName = "BusinessReview";
        public const string AisUrlBusinessReviewFormat = "businessReview?";

        public const string AisUrlCashFlowName = "CashFlow";

        public const string AisUrlCompanyProfileDtoName = "CompanyProfileDto";
        public const string AisUrlCompanyProfileDtoFormat = "companyProfileDto?stockCode=";

        public const string AisUrlCoreThemeName = "CoreTheme";
        public const string AisUrlCoreThemeFormat = "coreTheme?stockCode=";

        public const string AisUrlDividendsHSitFormat = "dividendsHSit?stockCode=";

        public const string AisUrlDividendsSitName = "DividendsSit";

        public const string AisUrlExecutiveProfileName = "ExecutiveProfile";

        public const string AisUrlFiveCustomersName = "FiveCustomers";
        public const string AisUrlFiveCustomersFormat = "fiveCustomers?stockCode=";

        public const string AisUrlFiveSupplierName = "FiveSupplier";
        public const string AisUrlFiveSupplierFormat = "fiveSupplier?stockCode=";

        public const string AisUrlFundRasingName = "FundRasing";
        public const string AisUrlFundRasingFormat = "fundRasing?";

        public const string AisUrlIncomeStatementName = "IncomeStatement";

        public const string AisUrlIndicatorsInfoName = "IndicatorsInfo";
        public const string AisUrlIndicatorsInfoFormat = "indicatorsInfo?stockCode=";

        public const string AisUrlIndustryComparisonName = "IndustryComparison";
        /// <summary>
        /// The arguments go in the order code, mode, report date, matching {0} to {2}. Passing
        /// fewer arguments than placeholders makes string.Format throw a FormatException.
        /// </summary>
        public const string AisUrlIndustryComparisonFormat = "industryComparison?stockCode={0}&mode={1}&reportDate={2}";

        public const string AisUrlLargerTradeInfoName = "LargerTradeInfo";
        /// <summary>
        /// Example: string.Format with "600000", 100, 20, 1 gives
        /// "largerTradeInfo?stockCode=600000&amp;moneyNum=100&amp;pageSize=20&amp;pageIndex=1".
        /// </summary>
        public const string AisUrlLargerTradeInfoFormat = "largerTradeInfo?stockCode={0}&moneyNum={1}&pageSize={2}&pageIndex={3}";

        public const string AisUrlLiftingRestrictedSharesName = "LiftingRestrictedShares";
        public const string AisUrlLiftingRestrictedSharesFormat = "liftingRestrictedShares?stockCode=";

        public const string AisUrlMainCompositionDtoName = "MainCompositionDto";
        /// <summary>
        /// The user id is carried in the format as {3}, so OPT_SIGN must not be appended as well,
        /// or uId would appear twice.
        /// </summary>
        public const string AisUrlMainCompositionDtoFormat = "mainCompositionDto?stockCode={0}&reportDate={1}&reportType={2}&uId={3}";

        public const string AisUrlMainCompositionDtoReportDateName = "MainCompositionDtoReportDate";
        public const string AisUrlMainCompositionDtoReportDateFormat = "mainCompositionDtoReportDate?stockCode=";

        public const string AisUrlMainIndicatorName = "MainIndicator";
        public const string AisUrlMainIndicatorFormat = "mainIndicator?stockCode={0}&reportType={1}&reportDate={2}&uId={3}";

        public const string AisUrlNumberOfShareholdersName = "NumberOfShareholders";
        public const string AisUrlNumberOfShareholdersFormat = "numberOfShareholders?stockCode=";

        public const string AisUrlReportDateName = "ReportDate";
        /// <summary>
        /// The user id is again the last placeholder, after tradeDateMode and reportType.
        /// </summary>
        public const string AisUrlReportDateFormat = "reportDate?stockCode={0}&tradeDateMode={1}&reportType={2}&uId={3}";

        public const string AisUrlShareTransferName = "ShareTransfer";
        public const string AisUrlShareTransferFormat = "shareTransfer?";

        public const string AisUrlStockKLineName = "StockKLine";
        /// <summary>
        /// klineType and num fill {1} and {2}, and the user id fills {3}.
        /// </summary>
        public const string AisUrlStockKLineFormat = "stockKLine?stockCode={0}&klineType={1}&num={2}&uId={3}";

        public const string AisUrlStockTrendName = "StockTrend";
        public const string AisUrlStockTrendFormat = "stockTrend?stockCode=";

        public const string AisUrlSubCompanyName = "SubCompany";
        public const string AisUrlSubCompanyFormat = "subCompany?";

        /// <summary>
        /// The code goes under securityCode rather than stockCode, so it is formatted by position
        /// rather than appended like the "stockCode=" paths.
        /// </summary>
        public const string AisUrlSupervisorsFormat = "supervisors?securityCode={0}&type={1}";

        public const string AisUrlTopTenShareholdersName = "TopTenShareholders";
        public const string AisUrlTopTenShareholdersFormat = "topTenShareholders?stockCode=";

        public const string AisUrlTopTenShareholdersEndDateName = "TopTenShareholdersEndDate";
        public const string AisUrlTopTenShareholdersEndDateFormat = "topTenShareholdersEndDate?stockCode=";

        public const string AisUrlTopTenTradableShareholdersName = "TopTenTradableShareholders";
        public const string AisUrlTopTenTradableShareholdersFormat = "topTenTradableShareholders?stockCode=";

        public const string AisUrlTopTenTradableShareholdersReportDateName = "TopTenTradableShareholdersReportDate";
        public const string AisUrlTopTenTradableShareholdersReportDateFormat = "topTenTradableShareholdersReportDate?stockCode=";

        public const string AisUrlTrademarketGlanceName = "TrademarketGlance";

        public const string AisUrlTrademarketTopName = "TrademarketTop";
        /// <summary>
        /// Takes no stock code: only the sort type and the user id.
        /// </summary>
        public const string AisUrlTrademarketTopFormat = "trademarketTop?sortType={0}&uId={1}";

        public const string UrlBigReminderName = "BigReminder";
        /// <summary>
        /// The name carries no Ais prefix, but the value is still a relative path filled by
        /// position, with the user id last.
        /// </summary>
        public const string UrlBigReminderFormat = "bigReminder?stockCode={0}&disclosureType={1}&uId={2}";
        public const string UrlNameRisk = "Risk";
        /// <summary>
        /// The Name and Format words are swapped in these identifiers; the pair is still matched by
        /// the Risk stem. The Format ends at "?" for a caller-built query.
        /// </summary>
        public const string UrlFormatRisk = "risk?";

        public const string UrlNameExitQA = "ExitQA";
        /// <summary>
        /// Paging is by pageNo and pageSize, filled into {1} and {2} after the code.
        /// </summary>
        public const string UrlFormatExitQA = "exitQA?stockCode={0}&pageNo={1}&pageSize={2}";
    }
}
