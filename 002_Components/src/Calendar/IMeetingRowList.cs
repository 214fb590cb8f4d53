/*
 * Contract for an object that exposes a MeetingRow list and takes a new list through Fill.
 */
using System.Collections.Generic;

namespace Components.Calendar
{
    public interface IMeetingRowList
    {
		  List<MeetingRow> MeetingList
		  {
			  get;
		  }

		 void Fill(List<MeetingRow> _List);
    }
}
