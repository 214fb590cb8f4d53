/*
 * Carries a MeetingInfo through an event and exposes its Start and End as StartingHour and
 * EndingHour, along with the object itself.
 */
using System;

namespace Components.Agenda.GUI.EventArgsObj
{
    public class MeetingEventArgs : EventArgs
    {
        protected MeetingInfo vMeetingInfo;

        public MeetingEventArgs(MeetingInfo _mi)
        {
            vMeetingInfo = _mi;
        }
        /// <summary>
        /// Reads through to the stored MeetingInfo on every call, so it reflects later changes made
        /// to that object.
        /// </summary>
        public DateTime StartingHour
        {
            get
            {
                return vMeetingInfo.Start;
            }
        }
        public DateTime EndingHour
        {
            get
            {
                return vMeetingInfo.End;
            }
        }
        public MeetingInfo MeetingInfo
        {
            get
            {
                return vMeetingInfo;
            }
        }
    }
}
