/*
 * Holds a list of MeetingRow items ordered by StartingDate, with lookups and counts by year, month
 * or day, and add, remove and modify operations. Add clones the row, gives it the next ID and
 * re-sorts. Remove renumbers every ID from zero in list order, and Modify swaps a row in place.
 * The constructor, Fill or MeetingList can replace the whole list. The set is its own enumerator,
 * so GetEnumerator hands back this same object with one shared position.
 */
using System;
using Components.Calendar;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Permissions;

namespace Components.Calendar
{
    [Serializable]
    public class RootMeetingSet : IEnumerator, IEnumerable, IMeetingRowList
    {
        #region ATRIBUTES
        //FOR ENUMERATION
        private int Index = -1;
        /// <summary>
        /// Last ID handed out, or the highest in the list. It starts at -1 so the first Add to an
        /// empty list gives ID 0.
        /// </summary>
        private int vMaxID = -1;
        #endregion

        #region EXTENDING ATRIBUTES

        protected List<MeetingRow> vMeetingList = new List<MeetingRow>();
        #endregion

        public RootMeetingSet()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_MeetingList"></param>
        public RootMeetingSet(List<MeetingRow> _MeetingList)
        {
            this.vMeetingList = _MeetingList;
        }

        public virtual void Fill()
        {
        }

        public void Fill(IMeetingRowList _Mrl)
        {
            // The other object's list is taken by reference, so both objects now work on the same
            // list.
            this.MeetingList = _Mrl.MeetingList;
        }

        #region FILTERS
        /// <summary>
        /// Matches on the year and month of StartingDate only. A null list gives an empty result
        /// instead of an exception.
        /// </summary>
        public List<MeetingRow> Seek(int _Year, int _Month)
        {
            if (this.vMeetingList == null)
            {
                return new List<MeetingRow>();
            }
            List<MeetingRow> _results = new List<MeetingRow>();

            //Recherche
            foreach (MeetingRow _mr in vMeetingList)
            {
                if (_mr.StartingDate.Year == _Year && _mr.StartingDate.Month == _Month)
                {
                    _results.Add(_mr);
                }
            }
            return _results;
        }

        public List<MeetingRow> Seek(int _Year, int _Month, int _Day)
        {
            if (this.vMeetingList == null)
            {
                return new List<MeetingRow>();
            }
            List<MeetingRow> _results = new List<MeetingRow>();

            //Recherche
            foreach (MeetingRow _mr in vMeetingList)
            {
                if (_mr.StartingDate.Year == _Year && _mr.StartingDate.Month == _Month && _mr.StartingDate.Day == _Day)
                {
                    _results.Add(_mr);
                }
            }
            return _results;
        }

        /// <summary>
        /// Only the date part is compared, so a row at any time of day on that date matches.
        /// </summary>
        public List<MeetingRow> Seek(DateTime _FullDate)
        {
            if (this.vMeetingList == null)
            {
                return new List<MeetingRow>();
            }
            List<MeetingRow> _results = new List<MeetingRow>();

            //Recherche
            foreach (MeetingRow _mr in vMeetingList)
            {
                if (_mr.StartingDate.Year == _FullDate.Year && _mr.StartingDate.Month == _FullDate.Month && _mr.StartingDate.Day == _FullDate.Day)
                {
                    _results.Add(_mr);
                }
            }
            return _results;
        }
        #endregion

        #region COUNTING
        public int CountElementAt(int _Year, int _Month)
        {
            int _count = 0;

            //Decomptee
            foreach (MeetingRow _mr in vMeetingList)
            {
                if (_mr.StartingDate.Year == _Year && _mr.StartingDate.Month == _Month)
                {
                    _count++;
                }
            }
            return _count;
        }

        public int CountElementAt(int _Year, int _Month, int _Day)
        {
            int _count = 0;

            //Decomptee
            foreach (MeetingRow _mr in vMeetingList)
            {
                if (_mr.StartingDate.Year == _Year && _mr.StartingDate.Month == _Month && _mr.StartingDate.Day == _Day)
                {
                    _count++;
                }
            }
            return _count;
        }
        #endregion

        public virtual void Add(MeetingRow _Value)
        {
            // The clone, not _Value, is the object that gets the ID and is stored.
            MeetingRow _mr = (MeetingRow)_Value.Clone();
            // A list handed in by Fill or the constructor already holds IDs.
            foreach (MeetingRow _Row in vMeetingList)
                if (_Row.ID > vMaxID)
                    vMaxID = _Row.ID;
            // If the list holds IDs 0, 1 and 4, vMaxID becomes 4 and the new row gets 5. With an
            // empty list and vMaxID at -1, the new row gets 0.
            _mr.SetID(vMaxID = vMaxID + 1);
            vMeetingList.Add(_mr);
            // The new row sits at the end of the list, and Sort's single backward pass carries it
            // down to its place by StartingDate.
            Sort();
        }

        public virtual void Remove(MeetingRow _Value)
        {
            foreach (MeetingRow _mr in vMeetingList)
            {
                if (_mr.HasSameContents(_Value))
                {
                    // The loop stops right after the removal, because the list has changed while
                    // foreach is walking it.
                    vMeetingList.Remove(_mr);
                    vMaxID = -1;
                    // After a removal, all IDs are rewritten as 0, 1, 2 and so on in the current
                    // list order. An ID held outside the set may then point to a different row.
                    for (int i = 0; i < this.vMeetingList.Count; i++)
                    {
                        vMeetingList[i].SetID(vMaxID = vMaxID + 1);
                    }
                    break;
                }
            }
        }

        public virtual void Modify(MeetingRow _mr)
        {
            for (int i = 0; i < vMeetingList.Count; i++)
            {
                if (vMeetingList[i].HasSameContents(_mr))
                {
                    // The stored entry becomes the passed object itself, and the list is not
                    // re-sorted. A changed StartingDate can therefore leave the entry out of
                    // order.
                    vMeetingList[i] = _mr;
                    break;
                }
            }
        }

        /// <summary>
        /// The inner loop runs once for each value of pass, so this is one pass from the end of the
        /// list to the front, swapping neighbours whose StartingDates are out of order. That pass
        /// moves the last item to its place when the rest is already sorted: dates 1, 3, 5, 2
        /// become 1, 3, 2, 5, then 1, 2, 3, 5.
        /// </summary>
        public void Sort()
        {
            int n = vMeetingList.Count;
            for (int pass = n - 1; pass >= 1; pass--)
            {
                for (int i = pass; i <= pass; i++)
                {
                    if (vMeetingList[i - 1].StartingDate > vMeetingList[i].StartingDate)
                    {
                        MeetingRow temp;
                        temp = vMeetingList[i - 1];
                        vMeetingList[i - 1] = vMeetingList[i];
                        vMeetingList[i] = temp;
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
                catch (ArgumentOutOfRangeException)
                {
                    // The out-of-range error from the list is rethrown unchanged.
                    throw;
                }
            }
        }

        public int Count
        {
            get { return vMeetingList.Count; }
        }

        public List<MeetingRow> MeetingList
        {
            get { return vMeetingList; }
            set { vMeetingList = value; }
        }

        #region ENUMERATOR IMPLEMENTATION
        public object Current
        {
            get
            {
                return this.vMeetingList[Index];
            }
        }

        public bool MoveNext()
        {
            Index++;
            return (Index < this.vMeetingList.Count);
        }

        public void Reset()
        {
            Index = -1;
        }

        /// <summary>
        /// Resetting Index here restarts any enumeration in progress, because every caller shares
        /// this one object.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            Index = -1;
            return this;
        }
        #endregion

        public void Fill(List<MeetingRow> _List)
        {
            this.vMeetingList = _List;
        }

        /// <summary>
        /// Hands out the inner list itself, so changes made through that list show up in the set.
        /// </summary>
        public static implicit operator List<MeetingRow>(RootMeetingSet _RootMeetingSet)
        {
            return _RootMeetingSet.vMeetingList;
        }
    }
}
