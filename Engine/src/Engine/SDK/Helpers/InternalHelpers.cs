/*
 * Quotes a string so it parses back as one command-line argument under the Windows rules. Null or
 * empty text is returned unchanged.
 */
using System.Text.RegularExpressions;

namespace Engine.SDK.Helpers
{
    internal static class InternalHelpers
    {
        public static string EncodeParameterArgument(this string original)
        {
            if (string.IsNullOrEmpty(original))
                return original;
            // Backslashes before a double quote are doubled and the quote escaped: x\"y becomes
            // x\\\"y.
            string value = Regex.Replace(original, @"(\\*)" + "\"", @"$1\$0");
            // Text containing whitespace is wrapped in quotes, with trailing backslashes doubled
            // so they cannot escape the closing quote: C:\my dir\ becomes "C:\my dir\\".
            return Regex.Replace(value, @"^(.*\s.*?)(\\*)$", "\"$1$2$2\"", RegexOptions.Singleline);
        }
    }
}
