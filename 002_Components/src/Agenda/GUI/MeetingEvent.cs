/*
 * Event data built around a MeetingInfo. The base type exposes the meeting and its Start and End
 * as StartingHour and EndingHour. The derived type adds an integer meeting identifier for
 * modification events.
 */
using System;

namespace Components.Agenda.GUI
{
    public class MeetingEventArgs : EventArgs
    {

        protected MeetingInfo vMeetingInfo;
        public MeetingEventArgs(MeetingInfo _mi)
        {
            this.vMeetingInfo = _mi;
        }

        /// <summary>
        /// Reads the stored MeetingInfo on each access and does not keep its own copy of the time.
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

    public class MeetingModificationEventArgs : MeetingEventArgs
    {
        private int vIDMeeting;
        /// <summary>
        /// The identifier is passed in separately from the MeetingInfo, and nothing here checks
        /// that the two match.
        /// </summary>
        public MeetingModificationEventArgs(MeetingInfo _Mi, int _IDMeeting) : base(_Mi)
        {
            this.vIDMeeting = _IDMeeting;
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
