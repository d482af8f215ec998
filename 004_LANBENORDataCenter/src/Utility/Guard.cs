/*
 * Throws ArgumentNullException carrying the given parameter name when a value is null.
 */
using System;

namespace LANBENOR.Utility
{
    public static class Guard
    {
        public static void NotNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }
    }
}
