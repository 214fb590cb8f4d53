/*
 * Adds the meeting's integer identifier to the meeting data, so that handlers can tell which
 * meeting a modification applies to.
 */
namespace Components.Agenda.GUI.EventArgsObj
{
    public class MeetingModificationEventArgs : MeetingEventArgs
    {
        private int vIDMeeting;

        public MeetingModificationEventArgs(MeetingInfo _Mi, int _IDMeeting)
            : base(_Mi)
        {
            vIDMeeting = _IDMeeting;
        }
        public int IDMeeting
        {
            get
            {
                return vIDMeeting;
            }
        }
    }
}
