/*
 * Equality comparer that hands Equals to a supplied function and rejects a null function at
 * construction. GetHashCode hashes the object's lowercased ToString text.
 */
using System;
using System.Collections.Generic;

namespace PrideRel.Core.Utility
{
    public class LambdaComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> _comparer;

        public LambdaComparer(Func<T, T, bool> comparer)
        {
            if (comparer == null)
                throw new ArgumentNullException("comparer function can't be null");

            _comparer = comparer;
        }

        public bool Equals(T x, T y)
        {
            return _comparer(x, y);
        }

        public int GetHashCode(T obj)
        {
            return obj.ToString().ToLower().GetHashCode();
        }
    }
}
