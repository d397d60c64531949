/*
 * Purposes a currency spend can serve, numbered implicitly from zero in declaration order, so
 * inserting a member shifts every later value.
 */
namespace PrideRel.Core
{
	public enum CurrencyUsePurpose
	{
		Like,
        BranchUnlock,
        GetCards,
        GetActions,
        GetThreeActions,
        AmbitionReset,
        EarlyCarnivalAccess,
        ATradeInSouls,
        GiftFate,
        PremiumSub,
        NameChange,
        RubberyMurders,
        LongLostDaughter,
        FaceChange,
        ATradeInSoulsReset,
        CompleteLivingStory
	}
}
