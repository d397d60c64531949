/*
 * Entity subclass with no members of its own.
 */
namespace PrideRel.Core
{
    public class Title : Entity
    {
    }
}
