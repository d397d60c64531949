namespace PrideRel.Core.Enums
{
    public enum ActionRefreshRate
    {
        /// <summary>
        /// Seconds between action refreshes.
        /// </summary>
        Rapid = 600, //10 mins
        Unhurried = 1200, //20 mins
        Leisurely = 3600, //1 hour
        Stately = 10800, //3 hours
    }
}
