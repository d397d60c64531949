/*
 * Character storage contract for lookup by id or name, saving, and listing names. Get and
 * GetByName restate members it already inherits.
 */
namespace PrideRel.Core.DataInterfaces
{
    public interface ICharacterRepository : IRepositoryWithNameGet<Character>
    {
        Character Get(int id);
        Character GetByName(string name);
        Character Save(Character character);
        System.Collections.Generic.IEnumerable<string> GetCharacterNames();
    }
}
