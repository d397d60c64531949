/*
 * Keeps per-level descriptions of a quality in one string. Entries are joined by '~', and each
 * entry is a start level, '|', then text, as in "0|Weak~5|Strong". The helper parses that string
 * into typed objects, picks the entry in force at a given level, and rebuilds the string after an
 * entry is added or removed. The three empty subclasses only choose which type a call yields; they
 * all share the same format.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideRel.Core.ExtensionMethods
{
	public class QualityDescription
	{
		public const Char INNER_LEVEL_DESCRIPTION_SEPARATOR = '|';
		public const Char OUTER_LEVEL_DESCRIPTION_SEPARATOR = '~';

		/// <summary>
		/// Lowest level at which this description applies.
		/// </summary>
		public Int32 DescriptionStartsAt { get; set; }
		public String Description { get; set; }
	}

	public class QualityLevelDescription : QualityDescription
	{
	}
	public class QualityChangeDescription : QualityDescription
	{
	}
	public class QualityLevelImage : QualityDescription
	{
	}

	public static class QualityDescriptionHelper
	{
		/// <summary>
		/// Take "0|Weak~5|Strong": level 3 keeps only start 0 and returns Weak, level 7 keeps both
		/// and returns Strong, and level -1 matches nothing and returns null. On equal starts, the
		/// stable descending sort returns whichever entry comes first in the text.
		/// </summary>
		public static T GetQualityDescription<T>(String descriptionLevelText, Int32 level) where T : QualityDescription, new()
		{
			var matching = GetLevelDescriptions<T>(descriptionLevelText).Where(x => level >= x.DescriptionStartsAt).OrderByDescending(x => x.DescriptionStartsAt);

			return matching.FirstOrDefault();
		}

		/// <summary>
		/// Drops every entry whose start and text both match, so all duplicates go; a null
		/// Description matches empty text. Entries that failed to parse are also missing from the
		/// rebuilt string.
		/// </summary>
		public static String RemoveLevelDescriptionFromLevelDescriptions<T>(String levelDescriptionText,
			T qualityDescription) where T : QualityDescription, new()
		{
			var levelDescriptions = GetLevelDescriptions<T>(levelDescriptionText);
			return
				GetLevelDescriptionText(
					levelDescriptions.Where(
						x => x.Description != (qualityDescription.Description ?? String.Empty) || x.DescriptionStartsAt != qualityDescription.DescriptionStartsAt));
		}


		/// <summary>
		/// Appends at the end without sorting or deduplication; lookup does its own ordering by
		/// start.
		/// </summary>
		public static String AddLevelDescription<T>(String levelDescriptionText, T qualityDescription) where T : QualityDescription, new()
		{
			var levelDescriptions = GetLevelDescriptions<T>(levelDescriptionText).ToList();
			levelDescriptions.Add(qualityDescription);
			return GetLevelDescriptionText(levelDescriptions);
		}

		public static String GetLevelDescriptionText<T>(IEnumerable<T> levelDescriptions) where T : QualityDescription, new()
		{
			// Description text must not contain '~' or '|', because it is written as is and would
			// split differently when read back. A null Description is written as empty.
			return string.Join(QualityDescription.OUTER_LEVEL_DESCRIPTION_SEPARATOR.ToString(), levelDescriptions.Select(x => x.DescriptionStartsAt.ToString() + QualityDescription.INNER_LEVEL_DESCRIPTION_SEPARATOR + x.Description).ToArray());
		}


		public static IEnumerable<T> GetLevelDescriptions<T>(String levelDescriptionText) where T : QualityDescription, new()
		{
			// Null or empty text yields nothing. Being an iterator, the method parses only when
			// the result is enumerated, and again on each enumeration.
			if (!String.IsNullOrEmpty(levelDescriptionText))
			{
				var levelDescriptions = levelDescriptionText.Split(QualityDescription.OUTER_LEVEL_DESCRIPTION_SEPARATOR);
				// Segments without '|' are skipped. With extra '|' characters, only the text up to
				// the second one is kept, so "3|a|b" gives "a".
				foreach (var levelDescription in levelDescriptions.Where(level => level.Contains(QualityDescription.INNER_LEVEL_DESCRIPTION_SEPARATOR))
											 .Select(level => level.Split(QualityDescription.INNER_LEVEL_DESCRIPTION_SEPARATOR)))
				{
					Int32 startsAt;
					// A segment whose start is not an integer is skipped silently.
					if (Int32.TryParse(levelDescription[0], out startsAt))
					{
						yield return new T {Description = levelDescription[1], DescriptionStartsAt = startsAt};
					}
				}
			}
		}
	}
}
