/*
 * Kinds a quality is sorted under, held in Quality.Category, from basic abilities through goods to
 * menaces.
 */
namespace PrideRel.Core.Enums
{
    public enum Category
    {
        Accomplishment, Acquaintance, Affiliation, Ambition, Avatar, BasicAbility, Circumstance, Companion,
        ConstantCompanion, Curiosity, Currency, Goods, MajorLateral, Menace, MinorLateral, Objective, Progress,
        Quest, Route, Ship, SidebarAbility, Story, Venture
    }
}
