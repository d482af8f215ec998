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
    }
}
