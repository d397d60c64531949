namespace PrideRel.Core.QAssoc {
    using PrideRel.Core.QAssoc.BaseClasses;

    /// <summary>
    /// Adds or removes complications from a Living Story.
    /// Effectively a quality of Living Story, but it doesn't improve with events
    /// </summary>
    public class LivingStoryQEffect : BaseQEffect
    {

        /// <summary>
        /// Links a quality effect to the living story it changes.
        /// </summary>
        private LivingStory _livingStory;
        public LivingStoryQEffect() { }


        /// <summary>
        /// The living story affected by this QEffect.
        /// </summary>
        public virtual LivingStory LivingStory
        {
            get
            {
                return _livingStory;
            }
            set
            {
                _livingStory = value;
            }
        }
    }
}
