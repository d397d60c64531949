/*
 * Runs a scheduled living story for one character and records the outcome on this record. Execute
 * stamps the run time, asks the story whether it is open to the character, and applies its quality
 * effects when it is. Any follow-on record for a linked story is handed back in the result rather
 * than kept here.
 */
using System;
using PrideRel.Core.Interfaces;
using PrideRel.Core.Provider;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    public class CharacterLivingStory : Entity, IWorldContained
    {
        public CharacterLivingStory()
        {
            CreatedAt = Clock.Instance.Now();
        }
        public virtual Character Character { get; set; }

        public virtual LivingStory LivingStory { get; set; }

        public virtual DateTime CreatedAt { get; set; }

        public virtual DateTime DateTimeToExecute { get; set; }

        public virtual DateTime? DateTimeExecuted { get; set; }

        public virtual string LogMessage { get; set; }

        /// <summary>
        /// On success the result's Message holds the quality-effect messages, and on failure it
        /// holds "Not eligible". The Eligible and linked-story text goes only into LogMessage.
        /// </summary>
        public virtual Result<CharacterLivingStory> Execute()
        {
            // This is set before the eligibility check, so a failed run is still marked as
            // executed.
            DateTimeExecuted = Clock.Instance.Now();
            CharacterLivingStory clsToExecute = null;
            var message = "Not eligible";
            var result = Result<CharacterLivingStory>.Failure(message);
            if (LivingStory.OpenFor(Character))
            {
                result = Result<CharacterLivingStory>.Success();

                var cri = LivingStory.BestowQualityEffects(Character);
                result.Message = cri.GetMessagesAsString();

                message = "Eligible";

                if (LivingStory.LinkedLivingStory != null)
                {
                    message += " , new linked story : " + LivingStory.LinkedLivingStory.Name;
                    // Example: a linked story with AfterHours 24 yields a record due 24 hours from
                    // now. It reaches the caller only through result.Content.
                    clsToExecute = new CharacterLivingStory()
                                   {
                                       Character = Character,
                                       LivingStory = LivingStory.LinkedLivingStory,
                                       DateTimeToExecute = Clock.Instance.Now().AddHours(LivingStory.LinkedLivingStory.AfterHours),
                                   };

                    result.Content = clsToExecute;
                }
            }
            LogMessage = message + " " + Clock.Instance.Now();
            return result;
        }

        public virtual World World
        {
            get
            {
                return LivingStory.World;
            }
        }
    }
}
