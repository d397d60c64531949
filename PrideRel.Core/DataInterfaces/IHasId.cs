/*
 * Contract for any object with a readable and writable integer Id.
 */
namespace PrideRel.Core.DataInterfaces
{
    public interface IHasId
    {
        int Id { get; set; }
    }
}
