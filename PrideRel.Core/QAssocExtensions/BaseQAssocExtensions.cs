using System.Collections.Generic;
using System.Linq;
using PrideRel.Core.QAssoc.Interfaces;

namespace PrideRel.Core.QAssocExtensions
{
    public static class BaseQAssocExtensions
    {

        /// <summary>
        /// Adds the quality to a collection of QAssoc
        /// </summary>
        public static T AddQuality<T>(this IList<T> list, Quality q, int level) where T : IQAssocWithLevel, new()
        {
            // A held quality has the level added to it instead of getting a second entry; 3 plus 2
            // gives 5. SingleOrDefault throws if the quality appears more than once.
            var hits = list.Where(qa => qa.AssociatedQuality == q).SingleOrDefault();

            if (hits != null)
            {
                hits.Level = hits.Level + level;
                return hits;
            }

            T added = new T() { AssociatedQuality = q, Level = level };

            list.Add(added);
            return added;
        }
        /// <summary>
        /// Remove an instance of quality from a collection of QAssoc
        /// </summary>
        public static bool RemoveQuality<T>(this IList<T> list, Quality q) where T : IQAssoc
        {
            // This removes every entry for the quality, not just the first one. It returns true
            // even when nothing matched.
            while (list.Any(qp => qp.AssociatedQuality == q))
            {
                list.Remove(list.First(qp => qp.AssociatedQuality == q));
            }
            return true;
        }
        /// <summary>
        /// Whether the collection holds an entry for the quality.
        /// </summary>
        public static bool HasQualityAtAll<T>(this IList<T> list, Quality q) where T : IQAssoc
        {
            return list.Any(qa => qa.AssociatedQuality == q);
        }
        public static bool RemoveAllQualities<T>(this IList<T> list) where T : IQAssoc
        {
            list.Clear();
            return true;
        }
    }
}
