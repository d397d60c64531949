/*
 * Gives the current time through one shared instance: the local system time, unless SetNow has
 * fixed a time, which stays until ClearNow.
 */
using System;

namespace PrideRel.Core.Provider
{
    public sealed class Clock
    {
        private DateTime _now;

        public DateTime Now()
        {
            // DateTime.MinValue means no fixed time, so SetNow(DateTime.MinValue) acts like
            // ClearNow.
            if (_now == DateTime.MinValue)
                return DateTime.Now;
            return _now;
        }

        public void SetNow(DateTime now)
        {
            _now = now;
        }

        public void ClearNow()
        {
            _now = DateTime.MinValue;
        }

        private Clock()
        {
            _now = DateTime.MinValue;
        }

        public static Clock Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        /// <summary>
        /// Its static constructor runs once, when Instance is first read, so the single Clock is
        /// created only then.
        /// </summary>
        private class Nested
        {
            internal static readonly Clock instance;

            static Nested()
            {
                instance = new Clock();
            }
        }
    }
}
