namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Names of the thread-pool work groups the services queue into.
    /// </summary>
    public static class WorkItemGroupName
    {
        public const string WEBSERVICES = "WEBSERVICES";
    }
}
