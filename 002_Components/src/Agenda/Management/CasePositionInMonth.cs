/*
 * Three positions, Before, InMonth and After, that place something relative to a month.
 */
namespace Components.Agenda.Management
{
    public enum CasePositionInMonth
    {
        Before,
        InMonth,
        After
    }
}
