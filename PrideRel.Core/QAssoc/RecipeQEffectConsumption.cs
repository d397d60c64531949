/*
 * Effect type for a recipe's consumed qualities. Recipe.AddIngredient fills it with negated
 * levels.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class RecipeQEffectConsumption : BaseQEffect
    {
    }
}
