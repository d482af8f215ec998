using LANBENOR.Utility;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Local data of the user in this application, in SQLiteManager.AppUserDBHandler.
    /// </summary>
    internal sealed class AppUserLocalDataService : LocalDataServiceBase, IAppUserLocalDataService
    {
        protected override SQLiteDBHandler DBHandler => SQLiteManager.AppUserDBHandler;
    }
}
