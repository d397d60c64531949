/*
 * Extension methods over lists of quality requirements, where each requirement ties a quality to
 * an optional minimum and maximum level. They remove entries for a quality, and they check a
 * candidate against every limit, either as a yes/no answer or with a message for each failed
 * limit. They also create or overwrite the entry for a quality, and RequireQualityWithDifficulty
 * builds on RequireQuality, so both keep at most one entry per quality.
 */
using System.Collections.Generic;
using PrideRel.Core.Arbiters;
using System.Linq;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.Result;

namespace PrideRel.Core.QAssocExtensions {
	public static class QAssocRequirementExtensions {

		//Removes all elements of a particular quality from a list.
		public static bool RemoveQualityRequirement<T>(this IList<T> list, Quality q) where T : IQRequirement {
			// Each pass removes only the first match, so the loop repeats until duplicates are
			// gone too; the result is true even when nothing matched.
			while (list.Any(qp => qp.AssociatedQuality == q)) {
				list.Remove(list.First(qp => qp.AssociatedQuality == q));
			}
			return true;
		}

		public static Result<IEnumerable<string>> Test<T>(this IList<T> requirements, IPossessesQualities cAccepter) where T : IQRequirement {
			bool passed = true;
			var messages = new List<string>();
			int character_level;
					foreach (var r in requirements) {
								character_level = cAccepter.GetEffectiveQualityLevel(r.AssociatedQuality);
								// Max and min are checked separately, so one requirement can add
								// two messages, each showing the limit, the quality name and the
								// candidate's effective level.
								if (!r.SatisfiesMaxLevelRequirement(cAccepter)) {
										passed = false;
										messages.Add("你需要不超过" + r.MaxLevel + " " + r.AssociatedQuality.Name + ", 你拥有 " +
																 character_level + ";");
								}
								if (!r.SatisfiesMinLevelRequirement(cAccepter)) {
										passed = false;
										messages.Add("你需要至少 " + r.MinLevel + " " + r.AssociatedQuality.Name + ", 你拥有 " +
																 character_level + ";");
								}
					}
			if (passed) {
						// On success no messages are returned; on failure every collected message
						// is returned with Failure status.
						return Result<IEnumerable<string>>.Success();
			} else {
				return new Result<IEnumerable<string>> {
																								   Content = messages,
																								   Status = ResultStatus.Failure
																							   };
			}
		}

		public static bool OpenFor<T>(this IList<T> list, IPossessesQualities candidate) where T : IQRequirement {
			// An empty list passes, since All is true when there are no elements.
			if (!list.SatisfiesMinQualityRequirements(candidate)) return false;
			if (!list.SatisfiesMaxQualityRequirements(candidate)) return false;
			return true;
		}

		public static bool SatisfiesMinQualityRequirements<T>(this IList<T> list, IPossessesQualities candidate) where T : IQRequirement {
					return (list.All(qr => qr.SatisfiesMinLevelRequirement(candidate)));
		}

		public static bool SatisfiesMaxQualityRequirements<T>(this IList<T> list, IPossessesQualities candidate) where T : IQRequirement {
					return (list.All(qr => qr.SatisfiesMaxLevelRequirement(candidate)));
		}

		public static T RequireQuality<T>(this IList<T> list, Quality q, int? minLevel) where T : class, IQRequirement, new() {
			// Passing null as the maximum also clears any maximum already set on an existing
			// entry.
			return RequireQuality(list, q, minLevel, null);
		}

		public static T RequireQuality<T>(this IList<T> list, Quality q, int? minLevel, int? maxLevel) where T : class, IQRequirement, new() {
			// SingleOrDefault throws if the list already holds two entries for this quality; an
			// existing entry has both limits replaced, even by null.
			T requirement = list.SingleOrDefault(qa => qa.AssociatedQuality == q);

			if (requirement != null) {
				requirement.MinLevel = minLevel;
				requirement.MaxLevel = maxLevel;
				return requirement;
			} else {
				requirement = new T() {AssociatedQuality = q, MinLevel = minLevel, MaxLevel = maxLevel};
				//You need to be explicit with .Add when you're using an IList rather than a List
				list.Add(requirement);
				//As an IList doesn't return the collection that was added to, don't chain a fluent statement to it
				return requirement;
			}
		}

		public static T RequireQualityWithDifficulty<T>(this IList<T> list, Quality q, int? minLevel, int? difficulty, int? maxLevel, bool branchVisibleWhenRequirementFailed, string difficultyAdvanced) where T : BranchQRequirement, new() {
			var requirement = RequireQuality(list, q, minLevel, maxLevel);
			requirement.DifficultyLevel = difficulty;
			requirement.DifficultyAdvanced = difficultyAdvanced;
			requirement.VisibleWhenRequirementFailed = branchVisibleWhenRequirementFailed;
			return requirement;
		}
	}
}
