/*
 * None through Email are numbered 0 to 3, while All is set apart at 999.
 */
namespace PrideRel.Core
{
    public enum ViaNetwork
    {
        None, Twitter, Facebook, Email, All = 999
    }
}
