/*
 * Effect type for a recipe's produced qualities, added by Recipe.AddProduct.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class RecipeQEffectProduction : BaseQEffect
    {
    }
}
