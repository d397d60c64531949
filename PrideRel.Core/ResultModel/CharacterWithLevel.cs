/*
 * Pairs a character's id and name with a numeric level and turns that level into a word through
 * LevelDesc.
 */
namespace PrideRel.Core.ResultModel
{
    public class CharacterWithLevel
    {
        public int Id { get; set; }
        public string CharacterName { get; set; }
        public int Level { get; set;}

        /// <summary>
        /// Bands are checked in rising order: 0 gives Unknown, 1 Noticed, 7 Liked, 24 Adored, and
        /// 30 or more Worshipped. Negative levels fall into Noticed because only 0 is tested
        /// exactly.
        /// </summary>
        public string LevelDesc
        {
            get
            {
                if (Level == 0) return "Unknown";
                if (Level < 2) return "Noticed";
                if (Level < 4) return "Known";
                if (Level < 6) return "Recognised";
                if (Level < 8) return "Liked";
                if (Level < 10) return "Respected";
                if (Level < 12) return "Well-regarded";
                if (Level < 14) return "Distinguished";
                if (Level < 16) return "Celebrated";
                if (Level < 18) return "Esteemed";
                if (Level < 20) return "Honoured";
                if (Level < 25) return "Adored";
                if (Level < 30) return "Idolized";
                return "Worshipped";
            }
        }
    }
}
