/*
 * Three-value selector of All, New or Existing, where All is the zero default.
 */
namespace PrideRel.Core
{
    public enum AppliesTo
    {
        All, New, Existing
    }
}
