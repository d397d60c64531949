/*
 * Values rise with privilege, from Banned at -1 up to God, so levels can be ordered by number.
 */
namespace PrideRel.Core
{
    public enum PrivilegeLevel
    {
        Banned = -1,
        User = 00,
        Contributor = 01,
        Author = 05,
        Editor = 07,
        Owner = 08,
        Developer = 10,
        Admin = 99,
        God = 100000000
    }
}
