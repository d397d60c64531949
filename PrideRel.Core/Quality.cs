using PrideRel.Core.Enums;
using PrideRel.Core.ExtensionMethods;

namespace PrideRel.Core
{
	/// <summary>
	/// Something a character can have at a level: an ability, a thing, a story so far. Its level
	/// texts are kept in the "0|Weak~5|Strong" form that QualityDescriptionHelper reads.
	/// </summary>
	public class Quality : Entity
	{
		public virtual string Name { get; set; }
		public virtual string Description { get; set; }
		public virtual string Image { get; set; }
		public virtual Category Category { get; set; }
		public virtual Nature Nature { get; set; }
		public virtual QualityAllowedOn AllowedOn { get; set; }
		public virtual int? Cap { get; set; }

		public virtual bool UsePyramidNumbers { get; set; }
		public virtual int PyramidNumberIncreaseLimit { get; set; }

		public virtual int DifficultyScaler { get; set; }
		public virtual DifficultyTestType DifficultyTestType { get; set; }

		public virtual bool RelationshipCapable { get; set; }
		public virtual string EnhancementsDescription { get; set; }

		#region Level texts
		public virtual string LevelDescriptionText { get; set; }
		public virtual string ChangeDescriptionText { get; set; }
		public virtual string LevelImageText { get; set; }

		/// <summary>
		/// The change description for the level, or null when none applies.
		/// </summary>
		public virtual string GetDescriptionForChange(int level)
		{
			return DescriptionForLevel<QualityChangeDescription>(ChangeDescriptionText, level);
		}

		public virtual string QualityChangeDescription(int level)
		{
			return GetDescriptionForChange(level) ?? level.ToString();
		}

		public virtual string QualityLevelDescription(int level)
		{
			return DescriptionForLevel<QualityLevelDescription>(LevelDescriptionText, level) ?? level.ToString();
		}

		public virtual string GetImageForLevel(int level)
		{
			return DescriptionForLevel<QualityLevelImage>(LevelImageText, level) ?? Image;
		}

		private static string DescriptionForLevel<T>(string text, int level) where T : QualityDescription, new()
		{
			var description = QualityDescriptionHelper.GetQualityDescription<T>(text, level);
			return description == null ? null : description.Description;
		}
		#endregion

		/// <summary>
		/// Challenges give XP on pyramid qualities.
		/// </summary>
		public virtual bool UsesDifficultyRewardScheme()
		{
			return UsePyramidNumbers;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
