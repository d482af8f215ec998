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
        SelfAnnouncement
    }
}
