/*
 * Record of one answer: the Mystery it answers, the User who gave it, the answer text and a
 * timestamp. The properties are virtual and sit on plain backing fields with no validation. Unlike
 * the entities here that stamp the clock in their constructor, this class never sets At itself, so
 * it keeps DateTime's default until assigned.
 */
using System;

namespace PrideRel.Core
{
    public class MysteryAnswer : Entity
    {
        private Mystery _forMystery;
        private User _byUser;
        private string _answer;
        private DateTime _at;

        public virtual Mystery ForMystery
        {
            get { return _forMystery; }
            set { _forMystery = value; }
        }

        public virtual User ByUser
        {
            get { return _byUser; }
            set { _byUser = value; }
        }

        public virtual string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }

        public virtual DateTime At
        {
            get { return _at; }
            set { _at = value; }
        }

    }
}
