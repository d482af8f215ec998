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
        AdviseAlert = 10
    }
}
