/*
 * Requirement type for a recipe's needed qualities, added for both catalysts and ingredients.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class RecipeQRequirement : BaseQRequirement
    {
    }
}
