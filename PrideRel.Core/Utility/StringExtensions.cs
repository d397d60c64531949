/*
 * Small string helpers for stripping tags, trimming teasers, choosing an article and escaping text
 * for JavaScript or SQL literals.
 */
using System.Text.RegularExpressions;

namespace PrideRel.Core.Utility
{
    public static class StringExtensions
    {
        public static string WithoutHtml(this string s)
        {
            if (s == null) return string.Empty;
            // Removes everything from each < to the next >, so "<strong>Bold</strong>!" becomes
            // "Bold!".
            Regex regex = new Regex(@"</?[^>]+>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            return regex.Replace(s, string.Empty);
        }

        public static string SafeTeaserSubstring(this string s, int start, int end)
        {
            if (s == null) return string.Empty;
            // Strings no longer than end come back whole. Longer ones keep end - 3 characters from
            // start plus "...", so "abcdefghij" with 0 and 8 gives "abcde...".
            if (s.Length <= end) return s;
            return s.Substring(start, end - 3) + "...";
        }


        public static string CorrectIndefiniteArticleFor(this string s)
        {
            // Only a leading lowercase a, e, i, o or u yields "an"; any other first character
            // gives "a".
            if (s.StartsWith("a") || s.StartsWith("e") || s.StartsWith("i") || s.StartsWith("o") || s.StartsWith("u"))
                return "an";
            return "a";
        }

        public static string JsEscape(this string s)
        {
            if (s == null) {
                return string.Empty;
            }
            // Backslashes are doubled first, so the backslashes added before quotes are not
            // doubled again: it's becomes it\'s.
            return s.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public static string SplitFromPascalCase(this string s)
        {
            Regex regex = new Regex("([A-Z])");
            // Puts a space before every capital, including the first, so "FateUse" becomes " Fate
            // Use".
            return regex.Replace(s, " $1");
        }

        public static string SqlEscape(this string s) {
        	// Doubles single quotes, which is how a quote is written inside a SQL string literal.
        	return s.Replace("'", "''");
        }

    }
}
