/*
 * Kinds of change: name, description, requirement or effect. BaseQEffect stores one of these.
 */
namespace PrideRel.Core
{
    public enum ChangeType
    {
        NameChange, DescriptionChange, RequirementChange, EffectChange
    }
}
