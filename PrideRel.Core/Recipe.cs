/*
 * Models a recipe as three lists: qualities a character must hold, effects that use them up, and
 * effects that grant results. The builder methods fill these lists and reject any quality whose
 * AllowedOn or Nature is Unspecified. An ingredient is both required and consumed, while a
 * catalyst is only required. Attempt checks the requirements, applies consumption and then
 * production, and returns the matching message text.
 */
using System;
using System.Collections.Generic;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssocExtensions;

namespace PrideRel.Core
{
    public class Recipe : Entity
    {
        private string _name;
        private string _successMessage;
        private string _failureMessage;
        private IList<RecipeQRequirement> _requires;
        private IList<RecipeQEffectConsumption> _consumes;
        private IList<RecipeQEffectProduction> _produces;

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

		public virtual string SuccessMessage
        {
            get { return _successMessage; }
            set { _successMessage = value; }
        }

		public virtual string FailureMessage
        {
            get { return _failureMessage; }
            set { _failureMessage = value; }
        }

		public virtual IList<RecipeQRequirement> Requires
        {
            get { return _requires; }
            set { _requires = value; }
        }

        public virtual IList<RecipeQEffectConsumption> Consumes
        {
            get { return _consumes; }
            set { _consumes = value; }
        }

        public virtual IList<RecipeQEffectProduction> Produces
        {
            get { return _produces; }
            set { _produces = value; }
        }

        /// <summary>
        /// All three lists start empty, so the Add methods and Attempt can use them without null
        /// checks.
        /// </summary>
        public Recipe()
        {
            Requires = new List<RecipeQRequirement>();
            Consumes = new List<RecipeQEffectConsumption>();
            Produces = new List<RecipeQEffectProduction>();
        }

        /// <summary>
        /// Leaves the character untouched and returns FailureMessage when the requirements fail.
        /// Otherwise it enacts the consume effects, then the produce effects, and returns
        /// SuccessMessage.
        /// </summary>
        public virtual string Attempt(Character c)
        {
            if (!FulfilsRequirements(c))
                return FailureMessage;

            // Consumption runs before production, so a quality that is both consumed and produced
            // is first lowered and then raised. Both calls pass the same false argument.
            Consumes.EnactQualityEffects(c, false);
            Produces.EnactQualityEffects(c, false);

            return SuccessMessage;
        }

        public virtual bool FulfilsRequirements(Character c)
        {
            return Requires.OpenFor(c);
        }

        /// <summary>
        /// A catalyst goes into Requires only, so Attempt checks that the character holds it but
        /// never changes its level.
        /// </summary>
        public virtual void AddCatalyst(Quality catalyst, int level)
        {
            if (catalyst.AllowedOn == QualityAllowedOn.Unspecified)
                throw new ArgumentException(String.Format("catalyst ID {0} is allowed on 'Unspecified' and cannot be assigned to a recipe as a catalyst", catalyst.Id));

            if (catalyst.Nature == Nature.Unspecified)
                throw new ArgumentException(String.Format("catalyst ID {0} is 'Unspecified' in Nature and cannot be assigned to a recipe as a catalyst", catalyst.Id));

            // Status-natured qualities are accepted here, unlike in AddIngredient.
            Requires.RequireQuality(catalyst,level);
        }

        /// <summary>
        /// An ingredient is required at the given level and consumed by that same amount. For
        /// example, adding one at level 3 requires 3 and records an effect of -3.
        /// </summary>
        public virtual void AddIngredient(Quality ingredient, int level)
        {
            if (ingredient.AllowedOn == QualityAllowedOn.Unspecified)
                throw new ArgumentException(String.Format("ingredient ID {0} is allowed on 'Unspecified' and cannot be assigned to a recipe as an ingredient", ingredient.Id));

            if (ingredient.Nature == Nature.Unspecified)
                throw new ArgumentException(String.Format("ingredient ID {0} is 'Unspecified' in Nature and cannot be assigned to a recipe as an ingredient", ingredient.Id));

            // Status qualities are refused as ingredients, although AddCatalyst accepts them.
            if (ingredient.Nature == Nature.Status)
                throw new ArgumentException(String.Format("ingredient ID {0} is 'Status' in Nature and cannot be assigned to a recipe as an ingredient", ingredient.Id));

            Requires.RequireQuality(ingredient, level);
            Consumes.SpecifyQualityEffect(ingredient, -level);
        }

        /// <summary>
        /// The level is added as given, so a negative value would take the quality away instead.
        /// </summary>
        public virtual void AddProduct(Quality product, int level)
        {
            // Only AllowedOn and Nature are checked here. Status qualities pass, and nothing is
            // added to Requires.
            if (product.AllowedOn == QualityAllowedOn.Unspecified)
                throw new ArgumentException(String.Format("product ID {0} is allowed on 'Unspecified' and cannot be assigned to a recipe as a product", product.Id));

            if (product.Nature == Nature.Unspecified)
                throw new ArgumentException(String.Format("product ID {0} is 'Unspecified' in Nature and cannot be assigned to a recipe as a product", product.Id));

            Produces.SpecifyQualityEffect(product, level);
        }
    }
}
