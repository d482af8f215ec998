using LANBENOR.Utility;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Local data of the application, in SQLiteManager.AppDBHandler.
    /// </summary>
    internal sealed class AppLocalDataService : LocalDataServiceBase, IAppLocalDataService
    {
        protected override SQLiteDBHandler DBHandler => SQLiteManager.AppDBHandler;
    }
}
