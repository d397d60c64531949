/*
 * String helpers for HTML output, email checks, empty fallback, {key} token substitution and
 * simple plurals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PrideRel.Core.ExtensionMethods
{
	public static class StringExtensions
	{
		public static String LineBreaksAsHtml(this String theString)
		{
			// Only CRLF pairs become <br />; a lone \n or \r stays as is. The text is not
			// HTML-encoded.
			return theString.Replace("\r\n", "<br />");
		}

		public static String AsHtmlList(this IEnumerable<String> strings)
		{
			// Items are wrapped without HTML-encoding; an empty sequence gives "<ul></ul>".
			return "<ul>"+String.Join(string.Empty, strings.Select(x => "<li>"+ x +"</li>").ToArray()) + "</ul>";
		}
		
		public static bool IsValidEmail(this string s)
		{
			var regex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
			// Regex.IsMatch throws on a null string.
			return regex.IsMatch(s);
		}

		public static string Coalesce(this string s, object replacement)
		{
			// A null or whitespace-only s counts as empty, so "  ".Coalesce(0) gives "0". A
			// non-empty s is returned untrimmed.
			return string.IsNullOrEmpty((s ?? "").Trim()) ? replacement.ToString() : s;
		}

		public static string ReplaceTokens(this string s, Dictionary<string, string> replacements)
		{

			if (replacements == null)
			{
				return s;
			}
			else
			{
				// Each key is wrapped in braces, so key "name" replaces "{name}". Keys run in
				// dictionary order, so a value that contains a later token is substituted again.
				return replacements.Aggregate(s, (current, replacement) => current.Replace(String.Format("{{{0}}}", replacement.Key), replacement.Value));
			}
		}

		public static String PluralizeIfCountNotOne(this String str, Int32 count)
		{
			// Zero and negative counts also get "s", so "item" with 0 gives "items".
			if (count == 1)
				return str;
			return str + "s";
		}
	}
}
