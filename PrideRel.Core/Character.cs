using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.Interfaces;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using PrideRel.Core.Result.QualityChangeMessages;
using PrideRel.Core.Strategies;

namespace PrideRel.Core
{
	/// <summary>
	/// The player's character: it holds qualities, has effects enacted on it and moves from event
	/// to event as it follows branches.
	/// </summary>
	public class Character : Entity, IPossessesQualities
	{
		public Character()
		{
			QualitiesPossessedList = new List<CharacterQPossession>();
		}

		public virtual string Name { get; set; }
		public virtual Gender? Gender { get; set; }
		public virtual World World { get; set; }

		public virtual IList<CharacterQPossession> QualitiesPossessedList { get; set; }

		public virtual Event CurrentEvent { get; set; }

		#region Second chances
		public virtual bool RecentlyHadSecondChance { get; set; }
		public virtual int? RecentlyHadSecondChanceOnBranchId { get; set; }

		/// <summary>
		/// Spends one level of the first second-chance quality held. On a failed roll it is used to
		/// stay put; on a success it is used up anyway. True only when it was used on a failure.
		/// actionCost is not used: no class here keeps actions.
		/// </summary>
		public virtual bool TryForSecondChanceOnResult(CoreResultInfo result, int actionCost, int[] secondChances)
		{
			foreach (var qualityId in secondChances)
			{
				var possession = QualitiesPossessedList.FirstOrDefault(qp => qp.AssociatedQuality.Id == qualityId && qp.Level >= 1);
				if (possession == null) continue;

				var q = possession.AssociatedQuality;
				possession.Level -= 1;
				RemoveIfEmpty(possession);

				if (result.Success)
				{
					result.AddMessage(new SecondChanceSpentMessage(q));
					return false;
				}
				result.AddMessage(new SecondChanceUsedMessage(q));
				return true;
			}
			return false;
		}
		#endregion

		#region Quality levels
		public virtual int GetUnmodifiedQualityLevel(int qualityId)
		{
			var possession = QualitiesPossessedList.FirstOrDefault(qp => qp.AssociatedQuality.Id == qualityId);
			return possession == null ? 0 : possession.Level;
		}

		public virtual int GetEffectiveQualityLevel(Quality q)
		{
			return EffectiveLevelOf(QualitiesPossessedList.FirstOrDefault(qp => qp.AssociatedQuality == q));
		}

		public virtual int GetEffectiveQualityLevel(int qualityId)
		{
			return EffectiveLevelOf(QualitiesPossessedList.FirstOrDefault(qp => qp.AssociatedQuality.Id == qualityId));
		}

		public virtual int GetEffectiveQualityLevel(string qualityName)
		{
			return EffectiveLevelOf(QualitiesPossessedList.FirstOrDefault(qp => qp.AssociatedQuality.Name == qualityName));
		}

		private static int EffectiveLevelOf(CharacterQPossession possession)
		{
			return possession == null ? 0 : possession.EffectiveLevel;
		}

		public virtual bool IsQualityAllowedOnThis(Quality q)
		{
			return q.AllowedOn == QualityAllowedOn.Character;
		}
		#endregion

		#region Quality changes
		/// <summary>
		/// A rise at the cap changes nothing. Pyramid qualities take the change as XP; others move
		/// their level by it, kept between 0 and the cap.
		/// </summary>
		public virtual IQualityChangeMessage ModifyQualityPossessed(Quality q, int change)
		{
			var possession = QualitiesPossessedList.AddQuality(q, 0);
			int levelBefore = possession.Level;
			IQualityChangeMessage message;

			if (change > 0 && q.Cap.HasValue && levelBefore >= q.Cap.Value)
			{
				message = new QualityCapMessage(q, q.Cap.Value);
			}
			else if (q.UsePyramidNumbers)
			{
				new XPChangeStrategy().SetNewLevelForXPChange(possession, change);
				message = new PyramidQualityChangeMessage(q, levelBefore, possession.Level, change, possession.XP, possession.EffectiveLevel - possession.Level);
			}
			else
			{
				int levelAfter = Math.Max(levelBefore + change, 0);
				if (q.Cap.HasValue) levelAfter = Math.Min(levelAfter, q.Cap.Value);
				possession.Level = levelAfter;
				message = new StandardQualityChangeMessage(q, levelBefore, levelAfter - levelBefore);
			}

			RemoveIfEmpty(possession);
			return message;
		}

		/// <summary>
		/// A set-to-exactly value, advanced first, replaces the level; otherwise the advanced or
		/// plain change goes through ModifyQualityPossessed.
		/// </summary>
		public virtual IQualityChangeMessage EnactQEffect(IQEffect qEffect)
		{
			var q = qEffect.AssociatedQuality;
			IQualityChangeMessage message;

			int? setTo = qEffect.GetAdvancedSetToExactly(this) ?? qEffect.SetToExactly;
			if (setTo.HasValue)
			{
				var possession = QualitiesPossessedList.AddQuality(q, 0);
				possession.Level = setTo.Value;
				possession.XP = 0;
				RemoveIfEmpty(possession);
				message = new QualityExplicitlySetMessage(q, setTo.Value);
			}
			else
			{
				message = ModifyQualityPossessed(q, qEffect.GetAdvancedChangedBy(this) ?? qEffect.Level);
			}

			var remaining = QualitiesPossessedList.FirstOrDefault(qp => qp.AssociatedQuality == q);
			if (remaining != null) qEffect.ConferTargetProperties(remaining);
			return message;
		}

		public virtual IQualityChangeMessage EnactRelationshipQEffect(IQEffectWithRelationship qEffect, Character theObject)
		{
			return QualitiesPossessedList.EnactRelationshipQEffect(this, theObject, qEffect);
		}

		private void RemoveIfEmpty(CharacterQPossession possession)
		{
			if (possession.Level == 0 && possession.XP == 0)
				QualitiesPossessedList.Remove(possession);
		}
		#endregion

		/// <summary>
		/// Moves the character to the event (null leaves any event) and enacts the event's effects
		/// when asked; the second-chance marks are cleared.
		/// </summary>
		public virtual CoreResultInfo MoveToEvent(Event e, bool enactEffects)
		{
			CurrentEvent = e;
			RecentlyHadSecondChance = false;
			RecentlyHadSecondChanceOnBranchId = null;

			var result = new CoreResultInfo(true);
			if (e != null && enactEffects)
				result.Append(e.QualitiesAffected.EnactQualityEffects(this, false));
			return result;
		}
	}
}
