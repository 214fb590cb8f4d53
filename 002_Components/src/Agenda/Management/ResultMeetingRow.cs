/*
 * Pairs a MeetingRow with a boolean flag; by default, IsResult is false.
 */
namespace Components.Agenda.Management
{
    public struct ResultMeetingRow {
        public MeetingRow Result;
        public bool IsResult;
    }
}
