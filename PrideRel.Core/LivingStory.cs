using System.Collections.Generic;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
	/// <summary>
	/// A story that runs on its own for an eligible character, and may schedule a linked story
	/// AfterHours later.
	/// </summary>
	public class LivingStory : Entity
	{
		public LivingStory()
		{
			QualitiesRequired = new List<LivingStoryQRequirement>();
			QualitiesAffected = new List<LivingStoryQEffect>();
		}

		public virtual string Name { get; set; }
		public virtual World World { get; set; }
		public virtual int AfterHours { get; set; }
		public virtual LivingStory LinkedLivingStory { get; set; }

		public virtual IList<LivingStoryQRequirement> QualitiesRequired { get; set; }
		public virtual IList<LivingStoryQEffect> QualitiesAffected { get; set; }

		public virtual bool OpenFor(Character c)
		{
			return QualitiesRequired.OpenFor(c);
		}

		public virtual CoreResultInfo BestowQualityEffects(Character c)
		{
			return QualitiesAffected.EnactQualityEffects(c, false);
		}
	}
}
