using System;

using Components.Calendar.DayCal.Class.Event;
using Components.Calendar.MonthCal.Class.Event;

namespace Components.Calendar
{
	/// <summary>
	/// Stores and formats information about a row in the calendar's table.
	/// The reason this class is not derived from string is because of
	/// the extra column values that may need to be stored (and which are
	/// actually stored in the row's MeetingData object).
	/// </summary>
	[Serializable]
	public class MeetingRow : IComparable<MeetingRow>, ICloneable
	{
		/// <summary>
		/// -1 means no ID is assigned yet; SetID only accepts 0 or more.
		/// </summary>
		private int vID = -1;
		private string vTitle = "";
		private DateTime vStart = new DateTime();
		private DateTime vEnd = new DateTime();
		/// <summary>
		/// Starts as a new object rather than null, so ToLongString can call ToString on it unless
		/// a caller sets it to null.
		/// </summary>
		private object vEntryData = new object();

		public MeetingRow()
		{ }

		/// <summary>
		/// Gets or sets whatever data this row is supposed to store.
		/// </summary>
		public object MeetingData
		{
			get
			{
				return vEntryData;
			}

			set
			{
				vEntryData = value;
			}
		}

		/// <summary>
		/// Gets or sets this Row's ending date.
		/// </summary>
		public DateTime EndingDate
		{
			get
			{
				return vEnd;
			}

			set
			{
				vEnd = value;
			}
		}

		/// <summary>
		/// Gets or sets this Row's starting date.
		/// </summary>
		public DateTime StartingDate
		{
			get
			{
				return vStart;
			}

			set
			{
				vStart = value;
			}
		}

		/// <summary>
		/// Gets or sets this Row's title.
		/// </summary>
		public string Title
		{
			get
			{
				return vTitle;
			}

			set
			{
				vTitle = value;
			}
		}

		/// <summary>
		/// Gets the object's ID.
		/// </summary>
		public int ID
		{
			get
			{
				return vID;
			}
		}

		/// <summary>
		/// Returns true if the given object is the same as this object, or at
		/// least contains the same data. Every variable is checked (Start date
		/// and time, ending date and time, title, data, and ID).
		/// </summary>
		/// <param name="_mr">The object to compare to this one.</param>
		/// <returns>False if they are different.</returns>
		public virtual bool HasSameContents(MeetingRow _mr)
		{
			// A null argument throws NullReferenceException on the first comparison.
			if(EndingDate!=_mr.EndingDate) return false;
			if(StartingDate!=_mr.StartingDate) return false;
			// String comparison is ordinal and case-sensitive.
			if(Title!=_mr.Title) return false;
			// MeetingData is compared by reference, so two distinct but equal data objects make
			// the rows differ.
			if(MeetingData!=_mr.MeetingData) return false;
			if(ID!=_mr.ID) return false;
			return true;
		}

		/// <summary>
		/// Sets the ID for a row that has just been created.
		/// </summary>
		/// <param name="_ID">The ID to set this row to.</param>
		public void SetID(int _ID)
		{
			// Negative IDs are rejected so that -1 keeps meaning unassigned. A second call
			// overwrites an earlier ID.
			if(_ID < 0)
			{
				throw (new System.ArgumentException("The ID cannot be less than zero!"));
			}

			vID = _ID;
		}

		/// <summary>
		/// Returns a long string representation of this object
		/// </summary>
		public virtual string ToLongString()
		{
			// Throws if MeetingData has been set to null.
			return StartingDate.ToShortDateString()+
				" from "+
				StartingDate.ToShortTimeString()+
				" until "+
				EndingDate.ToShortTimeString()+
				"\r\n"+
				"Title: "+Title+
				"\r\n"+
				"Data: "+MeetingData.ToString();
		}

		/// <summary>
		/// Returns this object's title, which is also the standard string
		/// representation for this object.
		/// </summary>
		public override string ToString()
		{
			return Title;
		}

		/// <summary>
		/// An implicit conversion from this class to the string class.
		/// Basically just returns the title.
		/// </summary>
		public static implicit operator string(MeetingRow _MeetingRow)
		{
			// A null row throws here instead of converting to a null string.
			return _MeetingRow.Title;
		}

		/// <summary>
		/// Compares the starting dates: returns 0 if they are equal,
		/// -1 if this object starts earlier than the given one, or 1 if
		/// this object starts later than the given object.
		/// </summary>
		/// <param name="other">The object to compare to this one.</param>
		/// <returns>0 if equal, -1 if this object is earlier,
		/// 1 if this object is later.</returns>
		public int CompareTo(MeetingRow other)
		{
			// Same ordering as the Agenda MeetingRow: start date only, with ties returning 0.
			if(other.StartingDate > StartingDate)
			{
				return -1;
			}

			if(other.StartingDate < StartingDate)
			{
				return 1;
			}

			return 0;
		}

		/// <summary>
		/// Returns a clone of this row.
		/// </summary>
		public object Clone()
		{
			MeetingRow newRow = new MeetingRow();
			newRow.EndingDate = EndingDate;
                    
			// An unassigned ID is not copied; the new row already holds -1, which SetID would
			// reject.
			if(ID>=0)
			{
				newRow.SetID(ID);
			}

			// The clone shares the same MeetingData object, so changes to that object show in both
			// rows.
			newRow.MeetingData = MeetingData;
			newRow.StartingDate = StartingDate;
			newRow.Title = Title;
			return newRow;
		}

	}

	/// <summary>
	/// Enumération contenant les différentes positions d'une case par rapport au créneau
	/// </summary>
	public enum MeetingPosition
	{
		OutOfMeeting,
		StartingMeeting,
		Meeting,
		EndingMeeting,
	}

	/// <summary>
	/// Enumération contenant les possibilités de taux de défilement
	/// </summary>
	public enum MinutesSelection
	{
		Minute,
		FiveMinutes,
		Quarter,
		HalfAnHour,
	}

	/// <summary>
	/// Structure contenant la valeur de retour d'une tentative d'ajout d'un créneau
	/// </summary>
	public struct ResultMeetingRow
	{
		//Variable contenant le résultat
		public MeetingRow Result;

		//Variable indiquant si un résultat existe
		public bool IsResult;
	}

	/// <summary>
	/// Enumération des directions possibles pour le scroll
	/// </summary>
	public enum ScrollDirection
	{
		/// <summary>
		/// Explicit values: Up is +1, Down is -1, MaximumUp is 0, MaximumDown is -2.
		/// </summary>
		Up=1,
		Down=-1,
		MaximumUp=0,
		MaximumDown=-2,
	}

	/// <summary>
	/// GUI Enums
	/// </summary>
	public enum ScrollType
	{
		/// <summary>
		/// MouseScroll is 0, so it is the value of an unset ScrollType.
		/// </summary>
		MouseScroll,
		ProgrammingScroll,
	}

	/// <summary>
	/// Enumération pour indiquer le ou les boutons cliqué dans le menu mensuel
	/// </summary>
	public enum ClickOnMenu
	{
		/// <summary>
		/// Nothing is 1, not 0, so an unset ClickOnMenu means PreviousMonth.
		/// </summary>
		PreviousMonth,
		Nothing,
		NextMonth,
		MenuDate,
	}
}
