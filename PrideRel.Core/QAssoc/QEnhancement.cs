/*
 * A Serializable association kind that adds nothing to BaseQAssocWithLevel; its empty constructor
 * does no work.
 */
using System;

using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;


namespace PrideRel.Core.QAssoc
{
    [Serializable]
    public class QEnhancement : BaseQAssocWithLevel
    {
        public QEnhancement() 
        {
        }
    }
}
