/*
 * Minute steps for the hour selector; the dialog uses HalfAnHour.
 */
namespace Components.Agenda.Management
{
    public enum MinutesSelection
    {
        Minute,
        FiveMinutes,
        Quarter,
        HalfAnHour
    }
}
