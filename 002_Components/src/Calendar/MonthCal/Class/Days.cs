using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utils.Misc;

namespace Components.Calendar.MonthCal.Class
{
    /// <summary>
    /// Define every days from a monthCal. It defines the drawing object as
    /// square height and a font to draw text.
    /// It also defines all text detail: color of background, text color, meeting count etc...
    /// Moreover, it defines the component control with all days you see in your app.
    /// It allows you to get, update the displayed month and year.
    /// The class derives from the IEnumerator interface and thus its in any foreach behavior. (eg foreach(Day day in Days))
    /// </summary>
    [Serializable]
    internal class Days : IEnumerator
    {
        /// <summary>
        /// Vertical size of the titles in pixel.
        /// </summary>
        protected int vCoorY;

        /// <summary>
        /// Cells are 42 in a 6×7 grid with Monday first. The instance is its own enumerator, so all
        /// loops share one cursor.
        /// </summary>
        protected Size vSizeOfComponent;
        protected MonthRectangleInfo[] vDays = new MonthRectangleInfo[42];
        protected Font vFont = new Font("Times new Roman", 12);
        protected Color vColorText = Color.Black;
        protected Color vColorBack = Color.White;

        protected Color vColorNonMonthBack = Color.Silver;

        protected Color vTodayBackColor = Color.Red;
        protected Pen vBorder = new Pen(Brushes.Silver, 1);
        protected DateTime vDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        /// <summary>
        /// Starts at -1. SetDate sets it only while the displayed month is the current month.
        /// </summary>
        protected int vTodayIndex = -1;
        protected List<MeetingRow> vMeetingList;

        /// <summary>
        /// Always stored with one leading space by the CountedWord setter.
        /// </summary>
        private string vCountedWord = " rdv";

        protected int vEnumerator = -1;

        public Days(Size _SizeOfComponent, int _CoodY)
        {
            this.vCoorY = _CoodY;
            vSizeOfComponent = _SizeOfComponent;

            for (int i = 0; i < vDays.Length; i++)
                vDays[i] = new MonthRectangleInfo();

            // Resize calls SetDate first, so day numbers are set before rectangles.
            this.Resize();
        }

        /// <summary>
        /// Resize process of days object.
        /// </summary>
        public void Resize()
        {
            SetDate();

            // Seven columns share the width, and 6 rows share the height below vCoorY minus 1. For
            // example, Width 705, Height 421 and vCoorY 20 give cells of 100×66. The first column
            // gets 100 + 5 - 1 = 104.
            Size DaySize = new Size(vSizeOfComponent.Width / 7, (vSizeOfComponent.Height - 1 - vCoorY) / 6);

            int VerticalTop = this.vCoorY;
            Rectangle RectangleForDay = new Rectangle(new Point(0, this.vCoorY),
                new Size(DaySize.Width + (vSizeOfComponent.Width % 7) - 1, DaySize.Height));

            for (int i = 0; i < 6; i++)
            {
                for (int e = 0; e < 7; e++)
                {
                    // The first column carries the width remainder. Other cells follow the
                    // previous cell's right edge.
                    if (e == 0)
                        RectangleForDay = new Rectangle(new Point(RectangleForDay.X, VerticalTop),
                            new Size(DaySize.Width + (vSizeOfComponent.Width % 7) - 1, DaySize.Height));
                    else
                    {
                        RectangleForDay = new Rectangle(new Point(RectangleForDay.X + RectangleForDay.Width,
                                                                   VerticalTop), DaySize);
                    }

                    // Only matters if a cell was set to null after construction.
                    if (vDays[e + i * 7] == null)
                        vDays[e + i * 7] = new MonthRectangleInfo();

                    // Text color and font reach the cells only here. Font and ColorText changes
                    // show after the next Resize.
                    vDays[e + i * 7].Rectangle = RectangleForDay;
                    vDays[e + i * 7].TextColor = vColorText;
                    vDays[e + i * 7].TextFont = vFont;
                }

                VerticalTop += DaySize.Height;
                // Resets the local copy so the next row starts at X 0.
                RectangleForDay.X = 0;
            }
        }

        /// <summary>
        /// Calculate the number corresponding to day of week and associate at each Day in month.
        /// </summary>
        protected void SetDate()
        {
            DateTime _Date = new DateTime(vDate.Year, vDate.Month, 1);
            // DayOfWeek puts Sunday at 0. Subtracting 1 gives Monday column 0, and Sunday wraps to
            // 6. A month starting on Saturday (6) gives BoxSkip 5.
            int BoxSkip = (int)_Date.DayOfWeek - 1;
            if (BoxSkip == -1)
                BoxSkip = 6;

            // One less than GetDaysInMonth's result. Cell i is in the month while i - BoxSkip is
            // no greater.
            int nombreDeJourDeMois = (Utils.Misc.Month.GetDaysInMonth(vDate.Year, vDate.Month)) - 1;

            // Continuer avec un compteur pour les jours de rendez-vous.
            int RendezVous = 0; 

            // Set again below only when today is in the month shown.
            vTodayIndex = -1;

            // RendezVous advances once per in-month cell while a list is set, so RendezVous + 1 is
            // that cell's day number.
            for (int i = 0; i < 42; i++)
            {
                if (vDays[i] == null)
                    vDays[i] = new MonthRectangleInfo();
                vDays[i].Text = string.Empty;

                if (i < BoxSkip)
                {
                    vDays[i].DayNumber = string.Empty;
                    vDays[i].BackgroundColor = vColorNonMonthBack;
                    vDays[i].Position = CasePositionInMonth.Before;
                }
                else if ((i - BoxSkip) > nombreDeJourDeMois)
                {
                    vDays[i].DayNumber = string.Empty;
                    vDays[i].BackgroundColor = vColorNonMonthBack;
                    vDays[i].Position = CasePositionInMonth.After;
                }
                else
                {
                    vDays[i].DayNumber = (i + 1 - BoxSkip).ToString();
                    vDays[i].BackgroundColor = vColorBack;
                    vDays[i].Position = CasePositionInMonth.InMonth;

                    if (vMeetingList != null)
                    {
                        // Compteur pour un jour donné.
                        int count = 0;
                        // Each in-month cell scans the whole list, so the cost is days × meetings.
                        // Only the year, month and day of StartingDate are compared.
                        foreach (MeetingRow meetingRow in vMeetingList)
                            if (meetingRow.StartingDate.Month == vDate.Month &&
                                meetingRow.StartingDate.Day == RendezVous + 1 &&
                                meetingRow.StartingDate.Year == vDate.Year)
                                count += 1;

                        if (count != 0)
                            vDays[i].Text = count + this.vCountedWord;

                        RendezVous += 1;
                    }
                }

                // Today's cell always lies inside the month. Its background overrides the one set
                // above.
                if (vDate.Month == DateTime.Today.Month && vDate.Year == DateTime.Today.Year)
                {
                    if (i - BoxSkip + 1 == DateTime.Today.Day)
                    {
                        vDays[i].BackgroundColor = vTodayBackColor;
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
                // SetDate runs with the old color still stored. The new color is then applied to
                // today's cell directly.
                SetDate();
                vTodayBackColor = value;

                if (vTodayIndex != -1)
                    vDays[vTodayIndex].BackgroundColor = value;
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
            // Cells pick this up at the next Resize. ColorBack and ColorNonMonthBack wait for the
            // next SetDate.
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
        public DateTime DateToDisplay
        {
            get { return vDate; }
            // Only the year and month of the value are used for the grid.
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
            get { return vBorder.Color; }
            set
            {
                // Every cell receives its own new Pen.
                vBorder = new Pen(value);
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
            // Returns this with the cursor reset, so a nested foreach over the same instance
            // restarts the outer one.
            this.vEnumerator = -1;
            return (IEnumerator)this;
        }
        /// <summary>
        /// Returns the enumerator current object.
        /// </summary>
        object IEnumerator.Current
        {
            get
            {
                // Throws when the cursor is -1 or 42.
                return (vDays[this.vEnumerator]);
            }
        }
        /// <summary>
        /// Passe to the next enumerated object.
        /// </summary>
        /// <returns>True if there's an other object, false if we are at the end.</returns>
        public bool MoveNext()
        {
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
            // Unlike the Agenda version, assigning the list recomputes the counts at once.
            set { vMeetingList = value; SetDate(); }
        }
        #endregion

        #region CountedWord PROPERTY...
        /// <summary>
        /// Gets or sets the word displayed for meeting count on every day.
        /// </summary>
        public string CountedWord
        {
            get { return this.vCountedWord; }
            // Trimmed, then one space is added in front. "meetings " becomes " meetings", and an
            // empty value becomes " ". A null value throws on Trim.
            set { this.vCountedWord = value; this.vCountedWord = this.vCountedWord.Trim(); this.vCountedWord = " " + this.vCountedWord; }
        }
        #endregion
    }
}
