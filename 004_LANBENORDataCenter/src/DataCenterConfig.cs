namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Names of the user parameters the data center keeps in the local database.
    /// </summary>
    public static class DataCenterConfig
    {
        public const string DB_Optional_CustomIndex = "Optional_CustomIndex";

        public const string DB_TransQueue = "TransQueue";
    }
}
