/*
 * Four states that say whether a point is outside a meeting, at its start, inside it or at its
 * end.
 */
namespace Components.Agenda.Management
{
    public enum MeetingPosition
    {
        OutOfMeeting,
        StartingMeeting,
        Meeting,
        EndingMeeting
    }
}
