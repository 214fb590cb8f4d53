/*
 * A value type that holds one meeting's title, message, start and end dates, patient and meeting
 * identifiers and fee. Rows sort by start date, and ToString shows each one as a readable date and
 * time range.
 */
using System;
using System.Windows.Forms;

using Utils.Misc;
namespace Components.Agenda.Management
{
    public struct MeetingRow : IComparable<MeetingRow>
    {
        private String vTitle;
        private String vMessage;
        private DateTime vStartDate;
        private DateTime vEndDate;
        private int vIDPatient;
        private int vIDMeeting;
        private int vHonoraire;
        

        /// <summary>
        /// Compares StartDate only, so two rows that start at the same moment compare as equal
        /// whatever their other fields. An ascending sort puts earlier starts first: a row at 9:00
        /// compared with one at 10:00 returns -1.
        /// </summary>
        public int CompareTo(MeetingRow other)
        {
            if (other.StartDate > StartDate)
                return -1;
            else
                if (other.StartDate < StartDate)
                    return 1;
                else
                    return 0;
        }


        public string Title
        {
            get { return vTitle; }
            set { vTitle = value; }
        }
        public string Message
        {
            get { return vMessage; }
            set { vMessage = value; }
        }
        public DateTime StartDate
        {
            get { return vStartDate; }
            set { vStartDate = value; }
        }
        public DateTime EndDate
        {
            get { return vEndDate; }
            set { vEndDate = value; }
        }
        public int IDPatient
        {
            get { return vIDPatient; }
            set { vIDPatient = value; }
        }
        public int IDMeeting
        {
            get { return vIDMeeting; }
            set { vIDMeeting = value; }
        }

        public int Honoraire
        {
            get { return vHonoraire; }
            set { vHonoraire = value; }
        }

        /// <summary>
        /// Capitalises the first letter of the long start date with TextManager.FirstUpper, then
        /// appends " de " with the start time and " à " with the end time, in the current culture's
        /// short time format. Only StartDate's date is shown, so a row whose EndDate falls on
        /// another day still reads as a single day.
        /// </summary>
        public override string ToString()
        {
            return TextManager.FirstUpper(StartDate.ToLongDateString())+ " de " + StartDate.ToShortTimeString() + " à " + EndDate.ToShortTimeString();
        }
    }
}
