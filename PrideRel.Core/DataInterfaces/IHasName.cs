/*
 * Contract for any object with a readable and writable string Name.
 */
namespace PrideRel.Core.DataInterfaces
{
    public interface IHasName
    {
        string Name { get; set; }
    }
}
