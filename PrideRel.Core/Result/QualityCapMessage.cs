namespace PrideRel.Core.Result {
    using System;

    /// <summary>
    /// A core message that the mvc project can catch
    /// and display to the user
    /// </summary>
    [Serializable]
    public class QualityCapMessage : CoreMessage, IQualityChangeMessage
    {
        /// <summary>
        /// Tells the player that a quality was held back at its cap instead of increasing.
        /// </summary>
        public QualityCapMessage(Quality q, int levelCap)
        {
            _message = q.Name + " has not increased: this quality cannot currently increase past  " + levelCap + ".";
        }
    }
}
