/*
 * Creates one object for each service class with its parameterless constructor. It passes that
 * object to ContainerContext.RegisterInstance with the interface as the type argument, which binds
 * each interface to the object created here. Entries are listed alphabetically by interface name.
 * RegisterAL and RegisterMZ, in the other part of this partial class, divide the alphabet between
 * them, so an interface missing from both gets no instance from this class.
 */
using LANBENOR.Utility;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Registers the implementations of the service interfaces IA* to IL* (IHttp* included), so
    /// that DataCenterContext.Get returns them.
    /// </summary>
    internal static partial class ServiceRegistration
    {
        /// <summary>
        /// Each line constructs its object immediately, so every service constructor runs once per
        /// call of RegisterAL. Calling the method again builds and registers a second set of
        /// objects, and ContainerContext decides what happens to the repeated interface.
        /// </summary>
        internal static void RegisterAL()
        {
            // The interface used as the key is the explicit type argument, not the class of the
            // object.
            ContainerContext.RegisterInstance<IAccountService>(new AccountService());
            ContainerContext.RegisterInstance<IAccuPointService>(new AccuPointService());
            ContainerContext.RegisterInstance<IAdvisorService>(new AdvisorService());
            ContainerContext.RegisterInstance<IAlertService>(new AlertService());
            // Interface and class names do not always match: IAppConfig is bound to
            // AppConfigService and IBaseData to BaseData. To find a binding, search by interface
            // name.
            ContainerContext.RegisterInstance<IAppConfig>(new AppConfigService());
            ContainerContext.RegisterInstance<IAppEventService>(new AppEventService());
            ContainerContext.RegisterInstance<IAppLocalDataService>(new AppLocalDataService());
            ContainerContext.RegisterInstance<IAppUserLocalDataService>(new AppUserLocalDataService());
            ContainerContext.RegisterInstance<IBaseData>(new BaseData());
            ContainerContext.RegisterInstance<IBullBearService>(new BullBearService());
            ContainerContext.RegisterInstance<ICallAuctionService>(new CallAuctionService());
            ContainerContext.RegisterInstance<IConditionSelectStockService>(new ConditionSelectStockService());
            ContainerContext.RegisterInstance<IDuoKongService>(new DuoKongService());
            ContainerContext.RegisterInstance<IFinaFactorHisCacheService>(new FinaFactorHisCacheService());
            ContainerContext.RegisterInstance<IFinancialDataService>(new FinancialDataService());
            ContainerContext.RegisterInstance<IGlobalLocalDataService>(new GlobalLocalDataService());
            ContainerContext.RegisterInstance<IGlobalUserLocalDataService>(new GlobalUserLocalDataService());
            // The IHttp* entries sort into the H range, so they belong to RegisterAL and not
            // RegisterMZ. Several of them, such as IHttpAdvertiseList and IHttpQryUserOrder, have
            // no Service suffix on the interface, while the class name keeps it.
            ContainerContext.RegisterInstance<IHttpAdvertiseList>(new HttpAdvertiseListService());
            ContainerContext.RegisterInstance<IHttpAuthorService>(new HttpAuthorService());
            ContainerContext.RegisterInstance<IHttpBannerList>(new HttpBannerListService());
            ContainerContext.RegisterInstance<IHttpBuryPointService>(new HttpBuryPointService());
            ContainerContext.RegisterInstance<IHttpDailyLimitReviewService>(new HttpDailyLimitReviewService());
            ContainerContext.RegisterInstance<IHttpDoVerifyAccountInfoService>(new HttpDoVerifyAccountInfoService());
            ContainerContext.RegisterInstance<IHttpF10Service>(new HttpF10Service());
            ContainerContext.RegisterInstance<IHttpFeedbackService>(new HttpFeedbackService());
            ContainerContext.RegisterInstance<IHttpHomeCareService>(new HttpHomeCareService());
            ContainerContext.RegisterInstance<IHttpMarketAssistantService>(new HttpMarketAssistantService());
            ContainerContext.RegisterInstance<IHttpMergeAccountService>(new HttpMergeAccountService());
            ContainerContext.RegisterInstance<IHttpMessageCenter>(new HttpMessageCenterService());
            ContainerContext.RegisterInstance<IHttpNewUserGiftService>(new HttpNewUserGiftService());
            ContainerContext.RegisterInstance<IHttpNewsService>(new HttpNewsService());
            ContainerContext.RegisterInstance<IHttpProductStoreInfoService>(new HttpProductStoreInfoService());
            ContainerContext.RegisterInstance<IHttpQryUserOrder>(new HttpQryUserOrderService());
            ContainerContext.RegisterInstance<IHttpRDPService>(new HttpRDPService());
            ContainerContext.RegisterInstance<IHttpRiskAssessmentService>(new HttpRiskAssessmentService());
            ContainerContext.RegisterInstance<IHttpStealService>(new HttpStealService());
            ContainerContext.RegisterInstance<IHttpStockSelectionService>(new HttpStockSelectionService());
            ContainerContext.RegisterInstance<IHttpTradingService>(new HttpTradingService());
            ContainerContext.RegisterInstance<IKLineService>(new KLineService());
            ContainerContext.RegisterInstance<ILGTService>(new LGTService());
            ContainerContext.RegisterInstance<ILHBService>(new LHBService());
            // ILoginService is the last entry in the A-to-L range. An interface starting with M or
            // a later letter belongs in RegisterMZ.
            ContainerContext.RegisterInstance<ILoginService>(new LoginService());
        }
    }
}
