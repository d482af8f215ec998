namespace LANBENOR.DataCenter
{
    public static class ApplicationConfig
    {
        /// <summary>
        /// The logged-in user's account id.
        /// </summary>
        public static string UserId
        {
            get { return DataCenterContext.UserAlias; }
        }
    }
}
