/*
 * Twitter, Facebook or All as choices, where Twitter is the zero default.
 */
namespace PrideRel.Core
{
    public enum AuthenticationMethod
    {
        Twitter,Facebook,All
    }
}
