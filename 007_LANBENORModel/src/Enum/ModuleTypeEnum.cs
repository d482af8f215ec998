namespace LANBENOR.Model.Enum
{
    public enum ModuleTypeEnum
    {
        /// <summary>
        /// No explicit values, so inserting a member renumbers every later one.
        /// </summary>
        Announcement,
        News,
        Report,
        IndustryReport,
        AnnouncementAndReport,
        SelfReport,
        SelfNews,
        SelfAnnouncement,
        // News-list kinds the self-stock panel names: Information is News and ResearchReport is
        // Report; the others are new values.
        Information = News,
        ResearchReport = Report,
        Research = 8,
        RelatedInformation = 9,
        AdviseAlert = 10,
        // 021 (stock page) news sources (new values; order kept: IndividualStock..HotPlates send a stock code).
        IndividualStock = 11,
        CustomPlatePackage = 12,
        HotPlates = 13,
        PlateInfo = 14,
        StockReport = 15,
        PlatesReport = 16,
    }
}
