using LANBENOR.Utility;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Local data of the user, shared by the application's windows, in SQLiteManager.GlobalUserDBHandler.
    /// </summary>
    internal sealed class GlobalUserLocalDataService : LocalDataServiceBase, IGlobalUserLocalDataService
    {
        protected override SQLiteDBHandler DBHandler => SQLiteManager.GlobalUserDBHandler;
    }
}
