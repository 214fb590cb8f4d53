using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utils.Misc;
using Components.Agenda.Management.StructsEnums;

using System.Collections;
namespace Components.Agenda.Management
{
    /// <summary>
    /// A 6×7 grid with Monday first that is its own enumerator. All loops share one cursor, so
    /// nested foreach loops over the same instance disturb each other.
    /// </summary>
    public class Days : IEnumerator
    {
        /// <summary>
        /// Vertical size of the titles in pixel.
        /// </summary>
        protected int vCoordY;

        protected Size vSizeOfComponent;
        /// <summary>
        /// Six weeks of seven cells fit any month. The worst case is 31 days plus 6 leading cells,
        /// which is 37 of 42.
        /// </summary>
        protected MonthRectangleInfo[] vDays = new MonthRectangleInfo[42];
        protected Font vFont = new Font("Times new Roman", 12);
        protected Color vColorText = Color.Black;
        protected Color vColorBack = Color.White;

        protected Color vColorNonMonthBack = Color.Silver;

        protected Color vTodayBackColor = Color.Red;
        protected Pen vSurround = new Pen(Brushes.Black, 1);
        /// <summary>
        /// The day part is always 1. SetDate only reads the year and month.
        /// </summary>
        protected DateTime vDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        /// <summary>
        /// Starts at -1. SetDate sets it only while the displayed month is the current month.
        /// </summary>
        protected int vTodayIndex = -1;
        protected List<MeetingRow> vMeetingList;

        protected int vEnumerator = -1;

        public Days(Size _SizeOfComponent, int _CoordY)
        {
            this.vCoordY = _CoordY;
            vSizeOfComponent = _SizeOfComponent;

            for (int i = 0; i < vDays.Length; i++)
                vDays[i] = new MonthRectangleInfo();

            // Resize calls SetDate first, so cells get their day numbers before their rectangles.
            this.Resize();
        }

        /// <summary>
        /// Resize process of days object.
        /// </summary>
        public void Resize()
        {
            SetDate();

            // Each row of 7 columns shares the width, and 6 rows share the height below the title
            // band minus 1. For example, Width 705, Height 421 and vCoordY 20 give cells of 100×66.
            // The first column is 100 + 5 - 1 = 104 wide.
            Size DaySize = new Size(vSizeOfComponent.Width / 7, (vSizeOfComponent.Height - 1 - vCoordY) / 6);

            int VerticalTop = this.vCoordY;
            Rectangle RectangleForDay = new Rectangle(new Point(0, this.vCoordY),
                new Size(DaySize.Width + (vSizeOfComponent.Width % 7) - 1, DaySize.Height));

            for (int i = 0; i < 6; i++)
            {
                for (int e = 0; e < 7; e++)
                {
                    // The first column takes the width remainder. Every other cell is placed right
                    // after the previous cell.
                    if (e == 0)
                        RectangleForDay = new Rectangle(new Point(RectangleForDay.X, VerticalTop),
                            new Size(DaySize.Width + (vSizeOfComponent.Width % 7) - 1, DaySize.Height));
                    else
                    {
                        RectangleForDay = new Rectangle(new Point(RectangleForDay.X + RectangleForDay.Width,
                                                                   VerticalTop), DaySize);
                    }

                    // Cells are built in the constructor. This guard only matters if a cell was
                    // set to null.
                    if (vDays[e + i * 7] == null)
                        vDays[e + i * 7] = new MonthRectangleInfo();

                    // Rectangle, text color and font are applied only here. Changes to Font or
                    // ColorText show after the next Resize.
                    vDays[e + i * 7].Rectangle = RectangleForDay;
                    vDays[e + i * 7].TextColor = vColorText;
                    vDays[e + i * 7].TextFont = vFont;
                }

                VerticalTop += DaySize.Height;
                // Rectangle is a value type, so this resets the local copy. The next row's first
                // cell then starts at X 0.
                RectangleForDay.X = 0;
            }
        }

        /// <summary>
        /// Calculate the number corresponding to day of week and associate at each Day in month.
        /// </summary>
        protected void SetDate()
        {
            DateTime _Date = new DateTime(vDate.Year, vDate.Month, 1);
            // DayOfWeek counts from Sunday = 0. Subtracting 1 makes Monday column 0, and Sunday
            // (-1) maps to 6. A month starting on Wednesday gives BoxSkip 2.
            int BoxSkip = (int)_Date.DayOfWeek - 1;
            if (BoxSkip == -1)
                BoxSkip = 6;

            // One less than GetDaysInMonth's result. Cell i is inside the month while i - BoxSkip
            // does not exceed it.
            int nombreDeJourDeMois = (Utils.Misc.Month.GetDaysInMonth(vDate.Year, vDate.Month)) - 1;

            // Continuer avec un compteur pour les jours de rendez-vous.
            int RendezVous = 0; 

            // Set again below only when today is in the month shown.
            vTodayIndex = -1;

            for (int i = 0; i < 42; i++)
            {
                if (vDays[i] == null)
                    vDays[i] = new MonthRectangleInfo();
                vDays[i].Text = string.Empty;

                if (i < BoxSkip)
                {
                    vDays[i].DayNumber = string.Empty;
                    vDays[i].BackColor = vColorNonMonthBack;
                    vDays[i].Position = CasePositionInMonth.Before;
                }
                else if ((i - BoxSkip) > nombreDeJourDeMois)
                {
                    vDays[i].DayNumber = string.Empty;
                    vDays[i].BackColor = vColorNonMonthBack;
                    vDays[i].Position = CasePositionInMonth.After;
                }
                else
                {
                    vDays[i].DayNumber = (i + 1 - BoxSkip).ToString();
                    vDays[i].BackColor = vColorBack;
                    vDays[i].Position = CasePositionInMonth.InMonth;

                    if (vMeetingList != null)
                    {
                        // Compteur pour un jour donné.
                        int count = 0;
                        // Every in-month cell scans the whole list, so the cost is days ×
                        // meetings. Only the year, month and day of StartDate are compared.
                        foreach (MeetingRow meetingRow in vMeetingList)
                            if (meetingRow.StartDate.Month == vDate.Month &&
                                meetingRow.StartDate.Day == RendezVous + 1 &&
                                meetingRow.StartDate.Year == vDate.Year)
                                count += 1;

                        if (count != 0)
                            vDays[i].Text = count + " rdv";

                        RendezVous += 1;
                    }
                }

                // Runs for every cell, but today's index can only land on an in-month cell. That
                // cell's background is replaced with vTodayBackColor.
                if (vDate.Month == DateTime.Today.Month && vDate.Year == DateTime.Today.Year)
                {
                    if (i - BoxSkip + 1 == DateTime.Today.Day)
                    {
                        vDays[i].BackColor = vTodayBackColor;
                        vTodayIndex = i;
                        vDays[i].Position = CasePositionInMonth.InMonth;
                    }
                }
            }
        }

        #region TODAY...

        /// <summary>
        /// Color of background for Today square.
        /// </summary>
        public Color TodayBackColor
        {
            get { return vTodayBackColor; }
            set
            {
                // SetDate runs before the new color is stored, so it repaints today with the old
                // color. The new color is then written to today's cell directly.
                SetDate();
                vTodayBackColor = value;

                if (vTodayIndex != -1)
                    vDays[vTodayIndex].BackColor = value;
            }
        }
        /// <summary>
        /// Index of the case for today date if equal -1 today is not in actual month.
        /// </summary>
        public int TodayIndex
        {
            get { return vTodayIndex; }
        }
        /// <summary>
        /// Returns true when a today index is set (today is in the month shown), false otherwise.
        /// </summary>
        public bool IsActualMonth
        {
            get
            {
                if (vTodayIndex != -1)
                    return true;
                return false;
            }
        }
        #endregion

        #region Font, Colors...
        /// <summary>
        /// Font for all text in calendar.
        /// </summary>
        public Font Font
        {
            get { return vFont; }
            // Not applied to the cells until the next Resize. The background colors below wait for
            // the next SetDate.
            set { vFont = value; }
        }
        /// <summary>
        /// Color of text in calendar.
        /// </summary>
        public Color ColorText
        {
            get { return vColorText; }
            set { vColorText = value; }
        }
        /// <summary>
        /// Color of background for all months un actual month.
        /// </summary>
        public Color ColorBack
        {
            get { return vColorBack; }
            set { vColorBack = value; }
        }
        /// <summary>
        /// Color of background for all months not in actual month.
        /// </summary>
        public Color ColorNonMonthBack
        {
            get { return vColorNonMonthBack; }
            set { vColorNonMonthBack = value; }
        }
        /// <summary>
        /// Set/Get the date used to display calendar.
        /// </summary>
        public DateTime Date
        {
            get { return vDate; }
            // Recomputes numbers and counts. A meeting list assigned earlier is only counted from
            // this point.
            set { vDate = value; SetDate(); }
        }
        #endregion

        #region IEnumerator: get/set/GetEnumerator/MoveNext/Reset...
        /// <summary>
        /// Accessor.
        /// </summary>
        /// <param name="_Index">Index of days in monthCal.</param>
        /// <returns></returns>
        public MonthRectangleInfo this[int _Index]
        {
            get { return vDays[_Index]; }
        }
        /// <summary>
        /// Size of component area.
        /// </summary>
        public Size ComponentSize
        {
            get { return vSizeOfComponent; }
            set
            {
                // An unchanged size skips the relayout.
                if (value != vSizeOfComponent)
                {
                    vSizeOfComponent = value;
                    Resize();
                }
            }
        }
        /// <summary>
        /// Always equal 42.
        /// </summary>
        public int Count
        {
            get { return vDays.Length; }
        }
        /// <summary>
        /// Color surround days.
        /// </summary>
        public Color ColorSurround
        {
            get { return vSurround.Color; }
            set
            {
                // Each cell gets its own new Pen, separate from vSurround.
                vSurround = new Pen(value);
                for (int i = 0; i < vDays.Length; i++)
                    vDays[i].BorderPen = new Pen(value);
            }
        }
        /// <summary>
        /// Returns the enumerator.
        /// </summary>
        /// <returns>The enumerator object.</returns>
        public IEnumerator GetEnumerator()
        {
            // Returns this with the cursor reset. A second GetEnumerator call restarts any loop
            // already running.
            this.vEnumerator = -1;
            return this;
        }
        /// <summary>
        /// Returns the enumerator current object.
        /// </summary>
        object IEnumerator.Current
        {
            get
            {
                // Reading this before MoveNext or after the end indexes -1 or 42 and throws.
                return (vDays[this.vEnumerator]);
            }
        }
        /// <summary>
        /// Passe to the next enumerated object.
        /// </summary>
        /// <returns>True if there's an other object, false if we are at the end.</returns>
        public bool MoveNext()
        {
            // The cursor keeps growing past 42. Reset or GetEnumerator brings it back to -1.
            return (++this.vEnumerator < vDays.Length);
        }
        /// <summary>
        /// Resets the enumerator.
        /// </summary>
        public void Reset()
        {
            this.vEnumerator = -1;
        }
        #endregion

        #region MEETINGLIST PROPERTY...
        public List<MeetingRow> MeetingList
        {
            get { return vMeetingList; }
            // Assigning the list does not recompute counts. They appear at the next SetDate.
            set { vMeetingList = value; }
        }
        #endregion
    }
}
