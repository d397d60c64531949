/*
 * Builds a recipe that needs a kettle as a catalyst and 3 tea leaves as an ingredient and makes 2
 * pots of tea. Attempt returns the recipe's success or failure message. It spends nothing on
 * failure; on success it consumes the ingredients, keeps the catalyst and adds the product. The
 * add methods reject qualities whose placement or nature is unspecified, and reject status
 * qualities as ingredients.
 */
using System;
using PrideRel.Core;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssocExtensions;
using Xunit;

namespace PrideRel.Tests
{
	public class RecipeTests : TestQualities
	{
		private readonly Quality kettle = Thing(1, "Kettle");
		private readonly Quality leaves = Thing(2, "Tea Leaves");
		private readonly Quality tea = Thing(3, "Pot of Tea");
		private readonly Character character = new Character();
		private readonly Recipe recipe = new Recipe { SuccessMessage = "Tea is served.", FailureMessage = "You lack the makings." };

		public RecipeTests()
		{
			recipe.AddCatalyst(kettle, 1);
			recipe.AddIngredient(leaves, 3);
			recipe.AddProduct(tea, 2);
			character.QualitiesPossessedList.AddQuality(kettle, 1);
		}

		#region Recipes
		[Fact]
		public void Attempt_WithoutIngredients_FailsAndSpendsNothing()
		{
			character.QualitiesPossessedList.AddQuality(leaves, 2);

			// 2 leaves fall short of the 3 needed, so the attempt fails and no leaves are spent.
			Assert.Equal("You lack the makings.", recipe.Attempt(character));
			Assert.Equal(2, character.GetEffectiveQualityLevel(leaves));
			Assert.Equal(0, character.GetEffectiveQualityLevel(tea));
		}

		[Fact]
		public void Attempt_WithIngredients_ConsumesThemKeepsTheCatalystAndAddsTheProduct()
		{
			character.QualitiesPossessedList.AddQuality(leaves, 4);

			Assert.Equal("Tea is served.", recipe.Attempt(character));
			// 4 - 3 = 1 leaf remains, the kettle is not consumed, and 2 tea are added.
			Assert.Equal(1, character.GetEffectiveQualityLevel(leaves));
			Assert.Equal(1, character.GetEffectiveQualityLevel(kettle));
			Assert.Equal(2, character.GetEffectiveQualityLevel(tea));
		}

		[Fact]
		public void Adding_RefusesUnspecifiedQualitiesAndStatusIngredients()
		{
			var unplaced = new Quality { Id = 7, Nature = Nature.Thing, AllowedOn = QualityAllowedOn.Unspecified };
			var natureless = new Quality { Id = 8, Nature = Nature.Unspecified, AllowedOn = QualityAllowedOn.Character };
			var status = new Quality { Id = 9, Nature = Nature.Status, AllowedOn = QualityAllowedOn.Character };

			Assert.Throws<ArgumentException>(() => recipe.AddCatalyst(unplaced, 1));
			Assert.Throws<ArgumentException>(() => recipe.AddCatalyst(natureless, 1));
			Assert.Throws<ArgumentException>(() => recipe.AddIngredient(unplaced, 1));
			Assert.Throws<ArgumentException>(() => recipe.AddIngredient(natureless, 1));
			Assert.Throws<ArgumentException>(() => recipe.AddIngredient(status, 1));
			Assert.Throws<ArgumentException>(() => recipe.AddProduct(unplaced, 1));
			Assert.Throws<ArgumentException>(() => recipe.AddProduct(natureless, 1));
			// A status quality is refused as an ingredient but accepted as a catalyst.
			recipe.AddCatalyst(status, 1);
			// Requires counts the catalysts and ingredients that were accepted (kettle, leaves and
			// the status catalyst); the refused qualities and the product are not in it.
			Assert.Equal(3, recipe.Requires.Count);
		}
		#endregion
	}
}
