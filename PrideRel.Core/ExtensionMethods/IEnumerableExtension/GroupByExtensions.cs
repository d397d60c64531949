/*
 * Groups tagged items into a dictionary keyed by normalised tag.
 */
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core.ExtensionMethods.IEnumerableExtension
{
	public static class GroupByExtensions
	{
		public static Dictionary<string, List<T>> GroupByTag<T>(this IEnumerable<T> taggedItems) where T : ITagged
		{

			// A null tag becomes the empty key. Tags that differ only in case or outer spaces
			// merge, so " a" and "A" share key "A". Each list keeps the Name order.
			return taggedItems.OrderBy(x => x.Name).GroupBy(x => (x.Tag ?? string.Empty).ToUpper().Trim()).OrderBy(x => x.Key)
				.ToDictionary(y => y.Key, y => y.ToList<T>());
		}
	}
}
