/*
 * Creates one object for each M-to-W service class and passes it to
 * ContainerContext.RegisterInstance under its interface type. This is the second half of the
 * alphabetical split that RegisterAL begins. No interface starting with X, Y or Z is registered
 * here.
 */
using LANBENOR.Utility;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Registers the implementations of the service interfaces IM* to IW*, so that
    /// DataCenterContext.Get returns them.
    /// </summary>
    internal static partial class ServiceRegistration
    {
        /// <summary>
        /// As in RegisterAL, each line constructs a new object, so running this method twice builds
        /// a second set. As far as this code shows, the two methods handle separate interfaces and
        /// can run in either order.
        /// </summary>
        internal static void RegisterMZ()
        {
            ContainerContext.RegisterInstance<IMarginTradeService>(new MarginTradeService());
            ContainerContext.RegisterInstance<IMarketAnalysisService>(new MarketAnalysisService());
            ContainerContext.RegisterInstance<IMarketAssistantService>(new MarketAssistantService());
            ContainerContext.RegisterInstance<INewsService>(new NewsService());
            ContainerContext.RegisterInstance<IPortfolioService>(new PortfolioService());
            ContainerContext.RegisterInstance<IProductTrialService>(new ProductTrialService());
            ContainerContext.RegisterInstance<IQuantDataService>(new QuantDataService());
            ContainerContext.RegisterInstance<IQuantMarketService>(new QuantMarketService());
            ContainerContext.RegisterInstance<IQuoteCalcService>(new QuoteCalcService());
            ContainerContext.RegisterInstance<IQuoteService>(new QuoteService());
            ContainerContext.RegisterInstance<IRiskAsessmentService>(new RiskAsessmentService());
            // Binds the SecDiscTrendService shown above. That class has no fields, so the single
            // object created here carries no state between calls.
            ContainerContext.RegisterInstance<ISecDiscTrendService>(new SecDiscTrendService());
            ContainerContext.RegisterInstance<IShortWizardService>(new ShortWizardService());
            ContainerContext.RegisterInstance<IStatInfoService>(new StatInfoService());
            // IStockCloudStrategy and IStockMarketAchieve map to classes of the same name, without
            // a Service suffix.
            ContainerContext.RegisterInstance<IStockCloudStrategy>(new StockCloudStrategy());
            ContainerContext.RegisterInstance<IStockLimitService>(new StockLimitService());
            ContainerContext.RegisterInstance<IStockMarketAchieve>(new StockMarketAchieve());
            ContainerContext.RegisterInstance<ITDPolicyService>(new TDPolicyService());
            ContainerContext.RegisterInstance<IThreeStepService>(new ThreeStepService());
            ContainerContext.RegisterInstance<ITopicService>(new TopicService());
            ContainerContext.RegisterInstance<IUniversePortfolioService>(new UniversePortfolioService());
            ContainerContext.RegisterInstance<IWeChatHttpService>(new WeChatHttpService());
        }
    }
}
