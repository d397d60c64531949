/*
 * Builds every object by hand, then leaves the play to Branch.Follow, which rolls Watchful against
 * the branch's difficulty, moves the character to the success or failure event and enacts that
 * event's Clue change. The program then prints the result messages, the event reached and each
 * possession left.
 */
using System;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssocExtensions;
using UnityEngine;

namespace PrideRel.Example
{
	/// <summary>
	/// Does a caller's part: makes qualities, a character and a storylet with one branch, follows
	/// the branch once, then raises a light event.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var watchful = new Quality
			{
				Id = 1, Name = "Watchful", Category = Category.BasicAbility, Nature = Nature.Status,
				AllowedOn = QualityAllowedOn.Character, UsePyramidNumbers = true, PyramidNumberIncreaseLimit = 50,
				DifficultyScaler = 10, DifficultyTestType = DifficultyTestType.Narrow
			};
			var clue = new Quality { Id = 2, Name = "Clue", Category = Category.Curiosity, Nature = Nature.Thing, AllowedOn = QualityAllowedOn.Character };

			var character = new Character { Name = "Miss Finch" };
			character.QualitiesPossessedList.AddQuality(watchful, 3);
			character.QualitiesPossessedList.AddQuality(clue, 1);

			var storylet = new Event { Id = 10, Name = "A locked study" };
			var branch = new Branch { Id = 20, Name = "Search the desk" };
			storylet.ChildBranches.Add(branch);
			// Must come after the Add above: SetParentEvent refuses a branch its event does not
			// list, and the outcome setters below refuse a branch with no parent.
			branch.SetParentEvent(storylet);
			branch.AddQualityRequiredWithDifficulty(watchful, null, 4, null);

			var success = new Event { Id = 11, Name = "A hidden drawer" };
			success.QualitiesAffected.SpecifyQualityEffect(clue, 2);
			branch.SetSuccessEvent(success);
			var failure = new Event { Id = 12, Name = "Footsteps in the hall" };
			failure.QualitiesAffected.SpecifyQualityEffect(clue, -1);
			branch.SetDefaultEvent(failure);

			// No second-chance ids are given, so a failed roll goes straight to the failure event.
			var result = branch.Follow(character, 0, new int[0]);
			foreach (var message in result.GetMessages())
				Console.WriteLine(message);
			Console.WriteLine("Now at: " + character.CurrentEvent.Name);
			// On failure Clue drops from 1 to 0 and its possession is removed, so no Clue line
			// prints.
			foreach (var possession in character.QualitiesPossessedList)
				Console.WriteLine(possession.GetPossessionName() + ": level " + possession.Level + ", XP " + possession.XP);

			var phase = LightEventListenerType.OnEnter;
			// The handler is called directly below with new objects; phase is captured by the
			// lambda.
			Light2DEvent onEnter = (lightObject, objectInLight) =>
				Console.WriteLine(phase + ": " + lightObject + " lit " + objectInLight);
			onEnter(new Light2D(), new GameObject());
		}
	}
}
