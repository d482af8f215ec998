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
    }
}
