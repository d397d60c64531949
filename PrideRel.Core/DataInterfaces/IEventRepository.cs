/*
 * Query contract for events and related content, mostly scoped by a World or a Character. Several
 * lookups differ mainly in which related data comes back with the result: requirements and
 * effects, branches with their requirements, or a branch's children. Quality searches take a
 * quality, a min and max, and an effect or requirement type, and match events by how they touch
 * that quality. Root-event queries keep the always-offered events apart from the others, and the
 * second kind also takes the integer ids of the current hand.
 */
using System.Collections.Generic;
using PrideRel.Core.Enums;

namespace PrideRel.Core.DataInterfaces
{
    public interface IEventRepository : IRepositoryWithNameGet<Event>
    {
        IList<Event> SearchFor(string searchText, World world);
        IList<Event> GetAllStoryletContentEagerly();
        IList<Event> GetNonAlwaysRootEventsForCharacter(Character c, IEnumerable<int> currentHand);
        IList<Event> GetAlwaysRootEventsForCharacter(Character c);
        IList<Event> GetEventsThatAffectQuality(Quality q, int min, int max, QualityEffectType qualityEffectType, World world);
        IList<Event> GetEventsThatRequireQuality(Quality q, int min, int max, QualityRequirementType qualityRequirementType, World world);
        IList<Event> GetEventsForCharacterForMessageFeed(Character c);
        IList<Event> GetEventsForCharactersForMessageFeed(IEnumerable<Character> characters);
        IList<Event> GetRootEventsForWorld(World world);
        IList<Deck> GetDecksAvailableToCharacter(Character c);

        IList<Branch> GetBranchesAndBranchRequirementsForEvent(int eventId);
        Event GetEventWithRequirementsAndEffects(int eventId);
        Branch GetBranchWithRequirementsAndChildren(int branchId);

        IList<Event> GetByTag(string tagName, World world);
        IList<Event> GetByTagAndBranchCount(string tagName, World world);
        Event GetEventWithBranchesAndTheirRequirements(int eventId);
        Event GetRootEventByNameForWorld(string name, World world);
        IList<Event> GetLinkingEvents(Event theEvent);
    }
}
