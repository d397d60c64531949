/*
 * Each member's value is its own size, from Burst at 10 to Luxury at 100.
 */
namespace PrideRel.Core.Enums
{
    public enum ActionBankSize
    {
        Burst = 10,
        Session = 20,
        Feast = 30,
        Banquet = 50,
        Luxury = 100
    }
}
