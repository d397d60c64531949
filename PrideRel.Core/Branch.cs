/*
 * Models one choice hanging off a parent event: quality requirements decide whether a character
 * can see or take it, and following it rolls any difficulty checks and then moves the character to
 * one of up to four result events. Follow calls TryGoToSuccessEvent, which rolls every requirement
 * that has a difficulty through TestQualityAgainstDifficulty and collects the messages in one
 * shared result. If the rolls fail, the character may be offered a second chance; otherwise a
 * success or default event is chosen, possibly swapped for its rare variant by a percentage roll.
 * The Set*Event methods link a result event back to this branch through its ParentBranch and
 * refuse events already claimed by another branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.Arbiters;
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;
using PrideRel.Core.Strategies;

namespace PrideRel.Core
{

	/*
	 * Branches are acted upon by a character - the player - and serve to move them around the tree. They contain
	 * the meat of the decision points for actually playin the game.
	 *
	 * They also have associated with them quality requirements, or "locks". If a quality requirement is not met by
	 * the player, then they are not allowed access to the node
	 */

	public class Branch : Entity, IRequiresQualities, IOwnable, IWorldContained
	{
		#region Events
		public virtual Event SuccessEvent { get; set; }
		public virtual Event DefaultEvent { get; set; }

		public virtual Event RareDefaultEvent { get; set; }
		public virtual int RareDefaultEventChance { get; set; }

		public virtual Event RareSuccessEvent { get; set; }
		public virtual int RareSuccessEventChance { get; set; }

		public virtual Event ParentEvent { get; set; } //Note that a Branch has no children per se: they know their one and only Event,
		//but children are found by hunting and pecking the set of all events whose ParentBranch is this branch
		#endregion

		#region Branch Locks
		public virtual IList<BranchQRequirement> QualitiesRequired { get; set; }
		/// <summary>
		/// Exposes the same requirement list as base requirements through a lazy Select, so items
		/// added later to QualitiesRequired still show through an earlier result.
		/// </summary>
		IEnumerable<BaseQRequirement> IRequiresQualities.QualitiesRequired { get { return QualitiesRequired.Select(x => (BaseQRequirement) x); } }
		#endregion

		public virtual string Name { get; set; }
		public virtual string Image { get; set; }
		public virtual string Description { get; set; }
		public virtual string OwnerName { get; set; }
		public virtual DateTime DateTimeCreated { get; set; }

		public virtual int CurrencyCost { get; set; }

		public virtual IEnumerable<Event> ResultEvents
		{
			get
			{
				// The order is fixed as default, rare default, success, rare success, and unset
				// slots are dropped, so a branch with only a default event yields one item.
				return new[] { DefaultEvent, RareDefaultEvent, SuccessEvent, RareSuccessEvent }.Where(x => x != null);
			}
		}

		#region IWorldContained
		/// <summary>
		/// The world comes from the parent event, so reading this before a parent is set throws
		/// NullReferenceException.
		/// </summary>
		public virtual World World { get { return ParentEvent.World; } }
		#endregion
		#region Detritus
		private int _actionCost;

		public virtual int ActionCost
		{
			get { return _actionCost; }
			set { _actionCost = value; }
		}


		public virtual Category? RenameQualityCategory { get; set; }

		public virtual string ButtonText { get; set; }

		public virtual int Ordering { get; set; }

		public virtual Act Act { get; set; }
		public virtual bool HasLinkedAct() { return Act != null; }

		public virtual bool CanEdit(string userName)
		{
			// An exact, case-sensitive match with the owner is the only way to pass.
			return userName == OwnerName;
		}

		public virtual bool CanView(string userName)
		{
			return userName == OwnerName;
		}

		#endregion

		/// <summary>
		/// The caller must first add this branch to the event's ChildBranches and then call this; a
		/// branch can be given a parent only once, and any later call throws.
		/// </summary>
		public virtual void SetParentEvent(Event e)
		{
			if (!e.ChildBranches.Contains(this))
				throw new ArgumentException(string.Format("Tried to set branch id {0}'s parent as event id {1}, but didn't find it in event's child collection", this.Id, e.Id));
			if (ParentEvent != null)
				throw new ArgumentException(string.Format("Branch id {0} is already a child of event id {1}", this.Id, ParentEvent.Id));

			ParentEvent = e;
		}

		/// <summary>
		/// Passing null clears the slot and resets the chance to 0, so RareSuccessEventFires
		/// returns false; a non-null event must not already have a ParentBranch and is claimed by
		/// this branch.
		/// </summary>
		public virtual void SetRareSuccessEvent(Event e, int chance)
		{
			if (e == null)
			{
				RareSuccessEvent = null;
				RareSuccessEventChance = 0;
			}
			else
			{
				if (e.ParentBranch != null)
					throw new ArgumentException(string.Format("Event id {0} is already a child of branch id {1}", e.Id, e.ParentBranch.Id));

				e.ParentBranch = this;
				RareSuccessEvent = e;
				RareSuccessEventChance = chance;
			}
		}

		public virtual void SetRareDefaultEvent(Event e, int chance)
		{
			if (e == null)
			{
				RareDefaultEvent = null;
				RareDefaultEventChance = 0;
			}
			else
			{
				if (e.ParentBranch != null)
					throw new ArgumentException(string.Format("Event id {0} is already a child of branch id {1}", e.Id, e.ParentBranch.Id));

				e.ParentBranch = this;
				RareDefaultEvent = e;
				RareDefaultEventChance = chance;
			}
			
		}

		public virtual void SetSuccessEvent(Event e)
		{
			if (e == null)
			{
				SuccessEvent = null;
			}
			else
			{
				if (e.ParentBranch != null)
					throw new ArgumentException(string.Format("Event id {0} is already a child of branch id {1}", e.Id, e.ParentBranch.Id));

				e.ParentBranch = this;
				SuccessEvent = e;
			}
			
		}

		public virtual void SetDefaultEvent(Event e)
		{
			if (e.ParentBranch != null)
				throw new ArgumentException(string.Format("Event id {0} is already a child of branch id {1}", e.Id, e.ParentBranch.Id));

			e.ParentBranch = this;
			DefaultEvent = e;
		}

		public Branch()
		{
			QualitiesRequired = new List<BranchQRequirement>();
			DateTimeCreated = Provider.Clock.Instance.Now();
			// Each follow costs 1 action by default, and this cost is passed to the second-chance
			// check in Follow.
			this.ActionCost = 1; //DON'T use AutoProperty
		}

		#region Challenges
		public virtual void AddQualityRequired(Quality q, int? minLevel, int? maxLevel)
		{
			QualitiesRequired.RequireQuality(q, minLevel, maxLevel);
		}

		public virtual void AddQualityRequiredWithDifficulty(Quality q, int? minLevel, int? difficulty, int? maxLevel)
		{
			// Requirements added this way are hidden when they fail and have no advanced
			// difficulty expression.
			QualitiesRequired.RequireQualityWithDifficulty(q, minLevel, difficulty, maxLevel, false, null);
		}

		public virtual void AddQualityRequiredWithDifficulty(BranchQRequirement branchQRequirement)
		{
			QualitiesRequired.RequireQualityWithDifficulty(branchQRequirement.AssociatedQuality, branchQRequirement.MinLevel, branchQRequirement.DifficultyLevel, branchQRequirement.MaxLevel, branchQRequirement.VisibleWhenRequirementFailed, branchQRequirement.DifficultyAdvanced);
		}

		public virtual void RemoveQualityRequired(Quality q)
		{
			QualitiesRequired.RemoveQualityRequirement(q);
		}
		#endregion

		/// <summary>
		/// Archived branches return false here and in the visibility and locked checks.
		/// </summary>
		public virtual bool IsOpenForCharacter(Character c)
		{
			if (Archived) return false;
			return OpenFor(c);
		}

		public virtual bool IsVisibleForCharacter(Character c)
		{
			if (Archived) return false;
			// Visible unless some requirement both fails and is marked hidden-on-failure; a failed
			// requirement with VisibleWhenRequirementFailed set still leaves the branch visible.
			return !QualitiesRequired.Any(x => !x.SatifiesRequirements(c)
				&& !x.VisibleWhenRequirementFailed);
		}

		public virtual bool IsLockedForCharacter(Character c)
		{
			if (Archived) return false;
			// Locked means shown but not takeable, as when the only failing requirement is marked
			// visible-on-failure.
			return ! IsOpenForCharacter(c) && IsVisibleForCharacter(c);
		}


		public virtual bool OpenFor(IPossessesQualities c)
		{
			if (Archived) return false;
			return QualitiesRequired.OpenFor(c);
		}

		public virtual CoreResultInfo Follow(Character activeChar, int difficultyBonus, int[] secondChances)
		{
			//this is the new quality-challenge bits
			//TryGoToSuccessEvent needs to decide what event we're going to
			//and whether there's a secondchance based on hidden qualities
            var resultInfo = TryGoToSuccessEvent(activeChar, difficultyBonus);

			//time for the second chance
			if (!resultInfo.Success & HasSuccessEvent & activeChar.TryForSecondChanceOnResult(resultInfo, ActionCost, secondChances))
			{
				// On a second chance the character is not moved; the branch id is recorded
				// instead.
				activeChar.RecentlyHadSecondChance = true;
				activeChar.RecentlyHadSecondChanceOnBranchId = Id;
			}
			else
			{
				Event eventGoingTo;
				if (resultInfo.Success && HasSuccessEvent)
				{
					// A success event must be set for this path, so a branch without one always
					// goes to its default or rare default event.
					eventGoingTo = RareSuccessEventFires() ? RareSuccessEvent : SuccessEvent;
				}
				else
				{
					eventGoingTo = RareDefaultEventFires() ? RareDefaultEvent : DefaultEvent;
				}

				// Roll messages are placed before the move's messages in the returned result.
				resultInfo = activeChar.MoveToEvent(eventGoingTo, true).PrependMessagesFrom(resultInfo);
			}

			return resultInfo;

		}

		/// <summary>
		/// The result starts as success and any single failed roll turns it false. Every qualifying
		/// requirement is still rolled and rewarded, so a branch with no difficulty requirements
		/// always succeeds.
		/// </summary>
		public virtual CoreResultInfo TryGoToSuccessEvent(Character character, int tempRollBonus)
		{
			//no success event? That's a failure.
			if (this.SuccessEvent == null)
				return new CoreResultInfo(false);

			CoreResultInfo resultInfo = new CoreResultInfo(true);

			//have to roll against all the appropriate difficulties
			//need to add up their current levels
			foreach (var qr in QualitiesRequired.Where(qd => qd.DifficultyLevel.HasValue || !string.IsNullOrEmpty(qd.DifficultyAdvanced)))
			{

				//Here we basically work out what the character's qr value is
				//For every option here, we work out what you would get for a tt
				//which in many cases is 0
				var qPossessed = character.QualitiesPossessedList
					.SingleOrDefault(qp => qp.AssociatedQuality == qr.AssociatedQuality);

				// A quality the character lacks is tested as a temporary level-0 possession that
				// is not added to the character's list.
				if (qPossessed == null)
					qPossessed = new CharacterQPossession { AssociatedQuality = qr.AssociatedQuality, Level = 0 };
				TestQualityAgainstDifficulty(character, qr, qPossessed, resultInfo, tempRollBonus);
			}

			return resultInfo;
		}

		private void TestQualityAgainstDifficulty(Character c, BranchQRequirement qr, CharacterQPossession qPossessed, CoreResultInfo resultInfo, int tempRollBonus)
		{
			// An advanced difficulty expression, when it gives a value, takes priority over the
			// flat DifficultyLevel.
			var difficultyForPossessor = qr.GetDifficultyLevelForQualityPossessor(c);
			var rewardStrategy = new DifficultyRewardStrategy();
			bool success = new ChallengeArbiter().ChallengeIsSuccessful(qr.AssociatedQuality, c, difficultyForPossessor);

			if (success)
			{
				resultInfo.AddMessage(
						new DifficultyRollSuccessMessage(qPossessed.AssociatedQuality, qPossessed.EffectiveLevel, difficultyForPossessor.Value, c));

				// Rewards are applied on both outcomes; the flag tells the strategy which outcome
				// happened.
				rewardStrategy.ApplyAppropriateReward(c, qPossessed, difficultyForPossessor.Value, true, resultInfo);

			}
			else
			{
				resultInfo.AddMessage(new DifficultyRollFailureMessage(qPossessed.AssociatedQuality, qPossessed.EffectiveLevel, difficultyForPossessor.Value, c));

				rewardStrategy.ApplyAppropriateReward(c, qPossessed, difficultyForPossessor.Value, false, resultInfo);
				// Nothing sets Success back to true, so one failed requirement decides the whole
				// follow.
				resultInfo.Success = false;
			}
		}

		public virtual bool HasSuccessEvent
		{
			get { return SuccessEvent != null; }
		}

		public virtual bool HasRareSuccessEvent
		{
			get { return RareSuccessEvent != null; }
		}

		public virtual bool HasRareDefaultEvent
		{
			get { return RareDefaultEvent != null; }
		}

        /// <summary>
        /// Checked by the open, visible and locked tests, which all return false for an archived
        /// branch.
        /// </summary>
        public virtual bool Archived { get; set; }

		public virtual bool RareDefaultEventFires()
		{
			// A missing event or a chance of 0 never fires.
			if (!HasRareDefaultEvent || RareDefaultEventChance == 0) return false;

			//1 out of 100 chance = rare success fires
			Random dice = new Random();
			// The roll is 1 to 100, so a chance of 25 fires on rolls 1 to 25, or 25%, and a chance
			// of 100 or more always fires.
			int chancePercent = dice.Next(1, 101);

			return chancePercent <= RareDefaultEventChance;

		}

		public virtual bool RareSuccessEventFires()
		{
			// Uses the same percentage rule as RareDefaultEventFires, applied to the rare success
			// chance.
			if (!HasRareSuccessEvent || RareSuccessEventChance == 0) return false;

			//1 out of 100 chance = rare success fires
			Random dice = new Random();
			int chancePercent = dice.Next(1, 101);

			return chancePercent <= RareSuccessEventChance;
		}


	}
}
