/*
 * Generic lookup by integer id, plus a derived interface that adds lookup by name.
 */
namespace PrideRel.Core.DataInterfaces
{
    public interface IRepositoryWithNameGet<T> : IRepository<T>
    {
        T GetByName(string name);
    }

    public interface IRepository<T>
    {
        T Get(int id);
    }
}
