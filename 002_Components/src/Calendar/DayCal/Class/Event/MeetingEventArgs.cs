namespace Components.Calendar.DayCal.Class.Event
{
	using System;
	/// <summary>
	/// Parameter of Meeting event of Days class.
	/// The class gives us the MeetingRow of the event.
	/// </summary>
	public partial class MeetingEventArgs : EventArgs 
	{
		/// <summary>
		/// Read-only after construction. Only the constructor assigns it.
		/// </summary>
		private MeetingRow vMeetingRow; //< The MeetingRow Struct of event.

        /// <summary>
        /// The meeting event arguments.
        /// </summary>
        /// <param name="_MeetingRow">The meeting row content.</param>
        public MeetingEventArgs(MeetingRow _MeetingRow)
		{
			// Stored as given, with no check.
			vMeetingRow = _MeetingRow;
		}

        /// <summary>
        /// Returns the meetingRow struct.
        /// </summary>
		public MeetingRow MeetingRow
		{
			get {	return vMeetingRow;	 }
		}
	}
	/// <summary>
	/// Parameter of Display_Date event of Days class.
	/// The class give us DateToDisplay and DateBeforeChanged.
	/// </summary>
	public partial class DisplayDateEventArgs : EventArgs 
	{
		private DateTime vDateToDisplay; // The date to display from 1 to days of month.
		/// <summary>
		/// Both dates are read-only. Together they let a handler compare the new date with the one
		/// it replaces.
		/// </summary>
		private DateTime vDateBeforeChange; // Old Date.
		/// <summary>
		/// Constructor with two parameters.
		/// </summary>
		/// <param name="_DateToDisplay">The date to display.</param>
		/// <param name="_DateBeforeChange">The date before update.</param>
		public DisplayDateEventArgs(DateTime _DateToDisplay ,DateTime _DateBeforeChange)
		{
			// Argument order is new date first, then old date.
			vDateToDisplay = _DateToDisplay;
			vDateBeforeChange = _DateBeforeChange;
		}

        /// <summary>
        /// The date to display.
        /// </summary>
		public DateTime DateToDisplay
		{
			get {	return vDateToDisplay;	 }
		}

        /// <summary>
        /// The date before change.
        /// </summary>
		public DateTime DateBeforeChange
		{
			get {	return vDateBeforeChange;	 }
		}
	}
}
