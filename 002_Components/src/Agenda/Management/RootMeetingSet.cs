/*
 * Holds an in-memory list of MeetingRow entries and answers lookups on it: by IDMeeting, or by the
 * year, month and day of StartDate. Add, Remove and Modify edit the same list. Sort keeps it in
 * StartDate order. The class is also its own enumerator: GetEnumerator, MoveNext, Current and
 * Reset share the single Index field. Subclasses supply Fill to load the rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Components.Agenda.Management
{
	public abstract class RootMeetingSet: IEnumerator, IEnumerable
	{
		/// <summary>
		/// Position of the built-in enumerator; -1 means before the first row, so the first
		/// MoveNext moves to index 0.
		/// </summary>
		int Index = -1;

		protected List<MeetingRow> vMeetingList = new List<MeetingRow>();

		public RootMeetingSet()
		{}

		public RootMeetingSet(List<MeetingRow> _MeetingList)
		{
			vMeetingList = _MeetingList;
		}

		/// <summary>
		/// Returns the first row whose IDMeeting matches. When none matches, IsResult stays false
		/// and Result is never assigned.
		/// </summary>
		public ResultMeetingRow Seek(int _IDMeeting)		// Find an entry by Index PRIMARY KEY
		{
			ResultMeetingRow lResult =  new ResultMeetingRow();
			lResult.IsResult = false;

			foreach(MeetingRow mr in vMeetingList)
			{
				if(mr.IDMeeting == _IDMeeting)
				{
					lResult.Result = mr;
					lResult.IsResult = true;
					return lResult;
				}
			}
			return lResult;
		}

		// Find all entries matching scheduled date
		public List<MeetingRow> Seek(int _Year, int _Month)
		{
			// A null list gives an empty result instead of throwing.
			if(vMeetingList == null)
				return new List<MeetingRow>();

			List<MeetingRow> lResults = new List<MeetingRow>();

			foreach(MeetingRow mr in vMeetingList)
			{
				if(mr.StartDate.Year == _Year && mr.StartDate.Month == _Month)
				{
					lResults.Add(mr);
				}
			}
			return lResults;
		}

		// Find all entries matching scheduled date
		public List<MeetingRow> Seek(int _Year, int _Month, int _Day)
		{
			if(vMeetingList == null)
				return new List<MeetingRow>();

			List<MeetingRow> lResults = new List<MeetingRow>();

			foreach(MeetingRow mr in vMeetingList)
			{
				DateTime d = mr.StartDate;

				// Only the calendar date of StartDate is compared, so a meeting at 18:30 still
				// matches its day.
				if(d.Year == _Year && d.Month == _Month && mr.StartDate.Day == _Day)
				{
					lResults.Add(mr);
				}
			}
			return lResults;
		}

		// Find all entries matching scheduled date
		public List<MeetingRow> Seek(DateTime _FullDate)
		{
			if(vMeetingList == null)
				return new List<MeetingRow>();

			List<MeetingRow> lResults = new List<MeetingRow>();

			foreach(MeetingRow mr in vMeetingList)
			{
				DateTime d = mr.StartDate;

				if(d.Year == _FullDate.Year && d.Month == _FullDate.Month && mr.StartDate.Day == _FullDate.Day)
				{
					lResults.Add(mr);
				}
			}
			return lResults;
		}

		/// <summary>
		/// Uses the same month test as the two-argument Seek, but only counts the matches.
		/// </summary>
		public int CountElementAt(int _Year, int _Month)
		{
			int lElement = 0;

			foreach(MeetingRow mr in vMeetingList)
			{
				if(mr.StartDate.Year == _Year && mr.StartDate.Month == _Month)
				{
					++lElement;
				}
			}
			return lElement;
		}

		public int CountElementAt(int _Year, int _Month, int _Day)
		{
			int lElement = 0;

			foreach(MeetingRow mr in vMeetingList)
			{
				if(mr.StartDate.Year == _Year && mr.StartDate.Month == _Month && mr.StartDate.Day == _Day)
				{
					++lElement;
				}
			}
			return lElement;
		}

		public abstract void Fill();

		/// <summary>
		/// Appends the row and then re-sorts the whole list, so after each Add the rows are in
		/// StartDate order.
		/// </summary>
		public virtual void Add(MeetingRow _Value)
		{
			vMeetingList.Add(_Value);
			Sort();
		}

		public virtual void Remove(MeetingRow _Value)
		{
			// Removes only the first row with the same IDMeeting. The break is required, because
			// changing the list inside foreach makes the next loop step throw.
			foreach(MeetingRow mr in vMeetingList)
			{
				if(mr.IDMeeting == _Value.IDMeeting)
				{
					vMeetingList.Remove(mr);
					break;
				}
			}
		}

		/// <summary>
		/// Replaces the first row with the same IDMeeting in place. Sort is not called, so the row
		/// keeps its old position even if its StartDate changed.
		/// </summary>
		public virtual void Modify(MeetingRow _mr)
		{
			for(int i = 0 ; i < vMeetingList.Count ; ++i)
			{
				if(vMeetingList[i].IDMeeting == _mr.IDMeeting)
				{
					vMeetingList[i] = _mr;
					break;
				}
			}
		}

		/// <summary>
		/// Sorts by ascending StartDate, moving each row right past any later-dated neighbours.
		/// Rows with equal dates keep their order. For dates [3,1,2], the pass at l=2 swaps
		/// nothing, and the pass at l=1 gives [1,3,2] and then [1,2,3]. With zero or one row, no
		/// pass runs.
		/// </summary>
		public void Sort()
		{
			int l, r;						// Left and right index variables
			int s = vMeetingList.Count;
			MeetingRow x;						// Holding variable

			for(l = s-1; l >= 1; l--)
			{
				for(r = l; r < s; r++)
				{
					if(vMeetingList[r-1].StartDate > vMeetingList[r].StartDate)
					{
						x = vMeetingList[r-1];
						vMeetingList[r-1] = vMeetingList[r];
						vMeetingList[r] = x;
					}
				}
			}
		}

		public MeetingRow this[int _index]
		{
			get
			{
				try
				{
					return vMeetingList[_index];
				}
				catch(ArgumentOutOfRangeException)
				{
					throw;
				}
			}
		}

		//Produce the number of elements in the set.
		public int Count
		{
			get
			{
				return vMeetingList.Count;
			}
		}

		public List<MeetingRow> MeetingList
		{
			set{vMeetingList = value;}
			get{return vMeetingList;}
		}

		public object Current
		{
			get
			{return vMeetingList[Index];}
		}

		public bool MoveNext()
		{
			Index ++;
			return Index < vMeetingList.Count;
		}

		public void Reset()
		{
			Index = -1;
		}

		/// <summary>
		/// Resets Index and returns the set itself, so every enumeration of the same set shares one
		/// position.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			Index = -1;
			return (IEnumerator) this;
		}

	    /// <summary>
	    /// Returns the internal list itself, so changes made through the result also change the
	    /// set.
	    /// </summary>
	    public static implicit operator List<MeetingRow>(RootMeetingSet _RootMeetingSet) 
		{
			return _RootMeetingSet.vMeetingList;
		}
	}
}
