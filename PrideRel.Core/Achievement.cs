/*
 * Declares Achievement as an Entity subtype with no added members.
 */
namespace PrideRel.Core
{
    public class Achievement : Entity
    {
    }
}
