/*
 * Turns a player's nullable Gender into fixed English words for narrative text: descriptions,
 * pronouns for the player's own or the opposite gender, and forms of address. Each method is a
 * plain switch with one case per named Gender value. A null gender, or any value not listed, falls
 * to the default branch and returns a text that flags the problem instead of throwing, so callers
 * always get a string back.
 */
using PrideRel.Core.Enums;
using PrideRel.Core.Interfaces;

namespace PrideRel.Core
{
    public class DescriptiveText
    {
        /// <summary>
        /// Longer noun phrase for the player; Lady gives "lady", and Indistinct gives a whole
        /// descriptive phrase.
        /// </summary>
        public static string GenderDescription(Gender? gender)
        {
            switch(gender)
            {
                case Gender.Gentleman:
                    return "gentleman";
                case Gender.Lady:
                    return "lady";
                case Gender.Indistinct:
                    return "individual of mysterious and indistinct gender";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Plain noun for the player, e.g. Gentleman gives "man". The default text here has no
        /// leading "of", unlike GenderDescription's.
        /// </summary>
        public static string GenderDescriptionSimple(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "man";
                case Gender.Lady:
                    return "woman";
                case Gender.Indistinct:
                    return "...whatever you are";
                default:
                    return "some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Subject pronoun for the other gender: Gentleman yields "she", Lady yields "he", and
        /// Indistinct maps to itself as "they".
        /// </summary>
        public static string OppositeGenderPronoun(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "she";
                case Gender.Lady:
                    return "he";
                case Gender.Indistinct:
                    return "they";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Object pronoun for the player's own gender, unlike the Opposite methods around it.
        /// </summary>
        public static string ObjectPronoun(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "him";
                case Gender.Lady:
                    return "her";
                case Gender.Indistinct:
                    return "them";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Object pronoun for the other gender; Indistinct gives "them", the same as ObjectPronoun.
        /// </summary>
        public static string OppositeGenderObjectPronoun(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "her";
                case Gender.Lady:
                    return "him";
                case Gender.Indistinct:
                    return "them";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Possessive for the other gender, e.g. Lady gives "his".
        /// </summary>
        public static string OppositeGenderPossessive(Gender? gender)
        {
            switch (gender)
            {
                case Gender.Gentleman:
                    return "her";
                case Gender.Lady:
                    return "his";
                case Gender.Indistinct:
                    return "their";
                default:
                    return "of some especially unspecified gender. Something is wrong here.";
            }
        }

        /// <summary>
        /// Form of address. The default text ends with a trailing space, which the other methods'
        /// defaults do not.
        /// </summary>
        public static string GenderTitle(Gender? gender)
        {
            switch (gender) {
                case Gender.Gentleman:
                    return "Sir";
                case Gender.Lady:
                    return "Madam";
                case Gender.Indistinct:
                    return "ah, Si-, er, Mad-, er, yes";
                default:
                    return "I don't know what to call you. Something is wrong here. ";
            }
        }
    }
}
