using System;
using System.IO;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Where the local SQLite databases and user caches live. Global data is shared by all users;
    /// user data sits under the user cache folder.
    /// </summary>
    public static class SQLiteManager
    {
        public const string GlobalUserCacheCustomLayoutDirname = "CustomLayout";

        private static string _cachePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache");

        /// <summary>
        /// Root folder of all local data; setting it moves every database below.
        /// </summary>
        public static string CachePath
        {
            get { return _cachePath; }
            set
            {
                _cachePath = value;
                _globalDB = _globalUserDB = _appDB = _appUserDB = null;
            }
        }

        public static string GlobalUserCachePath
        {
            get { return Path.Combine(CachePath, "User"); }
        }

        private static SQLiteDBHandler _globalDB;
        private static SQLiteDBHandler _globalUserDB;
        private static SQLiteDBHandler _appDB;
        private static SQLiteDBHandler _appUserDB;

        public static SQLiteDBHandler GlobalDBHandler => _globalDB ?? (_globalDB = new SQLiteDBHandler(Path.Combine(CachePath, "Global.db")));

        public static SQLiteDBHandler GlobalUserDBHandler => _globalUserDB ?? (_globalUserDB = new SQLiteDBHandler(Path.Combine(GlobalUserCachePath, "GlobalUser.db")));

        public static SQLiteDBHandler AppDBHandler => _appDB ?? (_appDB = new SQLiteDBHandler(Path.Combine(CachePath, "App.db")));

        public static SQLiteDBHandler AppUserDBHandler => _appUserDB ?? (_appUserDB = new SQLiteDBHandler(Path.Combine(GlobalUserCachePath, "AppUser.db")));
    }
}
