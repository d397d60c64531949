/*
 * Subclass of BaseQPossession with no added members, giving a distinct type.
 */
using PrideRel.Core.QAssoc.BaseClasses;

namespace PrideRel.Core.QAssoc
{
    public class InstanceQPossession : BaseQPossession
    {
    }
}
