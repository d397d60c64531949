/*
 * Maps Category values to display labels and to boolean groupings: status, thing, namable, and
 * whether a level is shown. Each membership test builds a fresh array per call and checks it with
 * Linq Contains. Labels fall back to the enum member name.
 */
using System;
using System.Linq;
using PrideRel.Core.Enums;

namespace PrideRel.Core.ExtensionMethods.EnumExtensionMethods
{
	public static class CategoryExtensionMethods
	{
		public static String AsString(this Category category)
		{
			return Enum.GetName(category.GetType(), category);
		}
		
		/// <summary>
		/// Only worlds whose SpecificSite is BlackCrown get relabelled, and only for three
		/// categories; for example, Story becomes "Performance" there and stays "Story" elsewhere.
		/// A null world throws.
		/// </summary>
		public static String DisplayName(this Category category, World world)
		{
			if (world.SpecificSite == SpecificSite.BlackCrown)
			{
				if (category == Category.Story)
					return "Performance";
				if (category == Category.Accomplishment)
					return "Personal";
				if (category == Category.Circumstance)
					return "Triangulation";
			}
			// Enum.GetName returns null for an integer value with no named member.
			return Enum.GetName(category.GetType(), category);
		}

		/// <summary>
		/// The status and thing lists share no members, and a category may be in neither list.
		/// </summary>
		public static bool IsForStatus(this Category category)
		{
			return new[]
				{
					Category.MajorLateral, Category.MinorLateral,
					Category.Objective, Category.Circumstance, Category.Accomplishment, Category.Quest, Category.Story,
					Category.BasicAbility, Category.SidebarAbility, Category.Menace, Category.Progress, Category.Avatar,
				}.Contains(category);
		}

		public static bool IsForThing(this Category category)
		{
			return new[]
				{
					Category.Curiosity, Category.Companion, Category.Goods, Category.Currency, Category.Ship
				}.Contains(category);
		}

		/// <summary>
		/// Companion and Ship are namable and also count as things. ConstantCompanion and
		/// Affiliation are namable but sit in neither the status nor the thing list.
		/// </summary>
		public static bool IsNamable(this Category category)
		{
			return new[]
				{
					Category.Companion,
					Category.ConstantCompanion,
					Category.Ship,
					Category.Affiliation
				}.Contains(category);
		}


		/// <summary>
		/// This is an inverted test: every category except the five listed shows its level.
		/// </summary>
		public static bool ShouldDisplayLevel(this Category category)
		{
			return !new[]
				{
					Category.Accomplishment, 
					Category.MajorLateral,
					Category.MinorLateral, 
					Category.Circumstance,
					Category.Quest
				}.Contains(category);
		}


		/// <summary>
		/// Unlike DisplayName, this takes no world. It renames Goods to "Cargo" and pluralises four
		/// others.
		/// </summary>
		public static String DisplayNameSunless(this Category category)
		{
			if (category == Category.Goods)
				return "Cargo";
			if (category == Category.Curiosity)
				return "Curiosities";
			if (category == Category.Story)
				return "Stories";
			if (category == Category.Accomplishment)
				return "Accomplishments";
			if (category == Category.Circumstance)
				return "Circumstances";
			return Enum.GetName(category.GetType(), category);
		}
	}
}
