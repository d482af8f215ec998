using System.Text.RegularExpressions;

namespace LANBENOR.Utility
{
    public static class RegexHelper
    {
        /// <summary>
        /// A mainland mobile number: 11 digits starting with 1.
        /// </summary>
        public static bool IsPhone(string value)
        {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^1\d{10}$");
        }

        /// <summary>
        /// Masks the middle four digits of an 11-digit number: 13812345678 gives 138****5678.
        /// Anything else is returned unchanged.
        /// </summary>
        public static string ReplacePhone(string value)
        {
            return string.IsNullOrEmpty(value) ? value : Regex.Replace(value, @"^(\d{3})\d{4}(\d{4})$", "$1****$2");
        }
    }
}
