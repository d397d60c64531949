namespace PrideRel.Core.Constants
{
    /// <summary>
    /// Not to be confused with string constants for html pages etc.
    /// This is for text and enums we use in mongo - proper constants
    /// </summary>
    public static class PrideRelCoreConstants
    {
        /// <summary>
        /// With start turn 0, last turn 100 and 300-second turns, a default game spans 30000
        /// seconds, about 8.3 hours.
        /// </summary>
        public const int DefaultLastTurn = 100;
        public const int DefaultLifetimeInTurns = 10;

        /// <summary>
        /// 5 * 60 = 300 seconds per turn.
        /// </summary>
        public static readonly int DefaultTurnTimeSeconds = 5*60;
        public static readonly int DefaultStartOnTurn = 0;

        public const string NONEXISTENT_OWNER_NAME = "NO-ONE";
        public const string SYSTEM_USER_NAME = "System";


        //links which need to be coded in.
        public const string ACCEPT_OR_REJECT_LINK = "[accept_reject_link]";
        /// <summary>
        /// Tokens are matched as literal text, so changing a value breaks any text written with the
        /// old one.
        /// </summary>
        public const string FACEBOOK_REAUTH_LINK = "[FACEBOOK_REAUTH_LINK]";

        public const double GUESSED_STRATEGY_MULTIPLIER =  2;

        //These ones won't work if they are GUID strings, so using intuitive text instead.
        public const string FACE_CHANGE_EFFECT_TOKEN = "[FACE_CHANGE_EFFECT]";
        public const string ACTIONS_REFRESH_TOKEN = "[ACTIONS_REFRESH_EFFECT]";
        public const string GAME_END_TOKEN = "[GAME_END_EFFECT]";
        public const string ENCOUNTER_TOKEN = "[ENCOUNTER_EFFECT]";
        public const string CLEAR_HAND_TOKEN = "[CLEAR_HAND_EFFECT]";
        public const string FILL_HAND_TOKEN = "[FILL_HAND_EFFECT]";
        public const string EXPANDED_INVENTORY_TOKEN = "[EXPANDED_INVENTORY_EFFECT]";
        public const string RENAME_RENAMABLE_QUALITY_POSSESSION = "[RENAME_RENAMABLE_QUALITY_POSSESSION_EFFECT]";
        public const int CUSTOMISATION_CREDITS_AVATAR_CHANGE_COST = 2;
    }
}
