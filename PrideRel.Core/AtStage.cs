/*
 * Before is 1 and After is 10, so the zero default names neither.
 */
namespace PrideRel.Core
{
    public enum AtStage
    {
        Before = 1,
        After = 10,
    }
}
