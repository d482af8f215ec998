namespace LANBENOR.Model
{
    /// <summary>
    /// Identifies which screen or control issued a request; values follow declaration order from 0.
    /// </summary>
    public enum SenderType
    {
        Other,
        SelfSelectedStock,
        AIQuoteGrid,
        Keyboard,
        HotKey,

        F1,
        WebBrowser,
        F10,
        F10ConceptTheme,
        Signal,
        HomeMarketAnalysis,
        CustomList,
        // Senders the module panels name (new values).
        DOUBLECLICK,
        Stock,
        VMarket,
        Default = Other,
        MainMenu = 15,
        IndexStockSelected = 16,
        PlateOrTrendSeveral = 17,
        // 019 (stock selection) names; values clear of the others.
        USignal = Signal,
        Group = 190,
        BoardConstituents = 191,
        StockStratege = 192,
        PlateDoubleClick = 193,
        Plate = 194,
        IndexView = 195,
        CalendarMarkView = 196,
        BoardOverlay = 197,
        // 021 (stock page) spellings.
        Client = 18,
        Button_Click = 19,
        // 015 (stare) names: PlateStock and List are the plate and list senders; System and CrossLingModuleID are new.
        PlateStock = Plate,
        List = CustomList,
        System = 150,
        CrossLingModuleID = 151,
        REALTIME_QUOTE = AIQuoteGrid,
        Stock_List_Double_Click = DOUBLECLICK,
        LeftDoubleClick = DOUBLECLICK,
        DoubleClickIndex = DOUBLECLICK,
        StockSelected = Stock,
        AutoSwitchContent = 152,
        AIStockSuperDetailMsg = 153,
        // 021 (stock page) senders (new values).
        Null = Other, // no sender named: the default value
        Normal = 211,
        QSBLeft = 212,
        QSBMain = 213,
        LineLegend = 214,
        UserChanged = 215,
        OuterClicked = 216,
        BankuaiClicked = 217,
        Diagnosis = 218,
        FilterStrategy = 219,
        ModuleChange = 220,
        Operator = 221,
        Portfolio = 222,
        UserCode = 223,
        WidthIndicator = 224,
        // 009 (discovery): Zixuan/SelfSelf are the self-selected sender, Grid the quote grid; the others are new.
        Zixuan = SelfSelectedStock,
        SelfSelf = SelfSelectedStock,
        Grid = AIQuoteGrid,
        Discover = 300,
        GoToFFD = 301,
        Home = 302,
        LIMITUP = 303,
        LongTigerRank = 304,
        MonitorPageRise = 305,
        REVIEW_PLATE = 306,
        Server = 307,
        UpdateOwnPlate = 308,
        曝光 = 309,
        题材热点追踪 = 310,
    }
}
