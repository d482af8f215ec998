using System;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Maps a product's permission type to its level.
    /// </summary>
    public static class AIUserRoleHelper
    {
        /// <summary>
        /// The level named by the type (a DefaultProductPermission name or number); None for any other.
        /// </summary>
        public static int GetPermssionLevel(string defaultType)
        {
            DefaultProductPermission level;
            return !string.IsNullOrEmpty(defaultType) && Enum.TryParse(defaultType, out level) && Enum.IsDefined(typeof(DefaultProductPermission), level)
                ? (int)level : (int)DefaultProductPermission.None;
        }
    }
}
