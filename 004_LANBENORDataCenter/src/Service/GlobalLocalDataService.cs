using LANBENOR.Model;
using LANBENOR.Utility;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Local data shared by every user (code table, versions), in SQLiteManager.GlobalDBHandler.
    /// </summary>
    internal sealed class GlobalLocalDataService : LocalDataServiceBase, IGlobalLocalDataService
    {
        protected override SQLiteDBHandler DBHandler => SQLiteManager.GlobalDBHandler;

        protected override Type[] Tables => new[] { typeof(TCodeInfo), typeof(TGlobalVersionInfo) };
    }
}
