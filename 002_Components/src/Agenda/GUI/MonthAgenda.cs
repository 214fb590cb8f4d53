/*
 * Draws a one-month calendar onto a single picture box and turns mouse input on it into month
 * changes and day clicks. Three header boxes (previous arrow, month and year, next arrow) and
 * seven day-name boxes are kept here, while the Days object holds the shown date and the grid of
 * day cells with their colours and meeting text. Each change of date or style goes through Redraw,
 * which first recomputes the header rectangles in SetHeaders, then has Days lay out its cells with
 * Resize, then paints the top row, the day names and the cells in that order. Header clicks, cell
 * clicks, the mouse wheel, the date selector dialog and DisplayToday move the date, redraw, then
 * raise MonthChanged; a left click on a cell of the shown month raises ClickedOnDay instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Components.Agenda.Management;

namespace Components.Agenda.GUI
{
    /// <summary>
    /// Vue d'un mois de l'agenda : le mois et ses flèches, les noms des jours, puis la grille des jours (Days)
    /// avec le nombre de rendez-vous de chaque jour.
    /// </summary>
    public partial class MonthAgenda : UserControl
    {
        /// <summary>
        /// Which header box the pointer is over; MenuDate is the month-and-year box between the two
        /// arrows.
        /// </summary>
        protected enum ClickOnMenu { Nothing, PreviousMonth, NextMonth, MenuDate }

        /// <summary>
        /// Height in pixels of the top row; the day-name row lies below it, so the day grid starts
        /// at 40 + 30 = 70 pixels.
        /// </summary>
        private const int vHeaderHeight = 40;
        private const int vHeaderDayHeight = 30;
        /// <summary>
        /// Index 0 is the previous-month arrow, 1 the month and year, 2 the next-month arrow; the
        /// constructor creates them and SetHeaders resets their rectangles on every redraw.
        /// </summary>
        private MonthRectangleInfo[] vHeader=new MonthRectangleInfo[3];
        /// <summary>
        /// One box per day name, indexed 0 to 6 in the order GetDayData returns the names.
        /// </summary>
        private MonthRectangleInfo[] vHeaderDays = new MonthRectangleInfo[7];
        private Language vLanguage = new Language();
        private Days vDays;
        /// <summary>
        /// Static, so each new MonthAgenda overwrites it with its own starting cursor; MouseMove
        /// puts it back whenever the pointer is over none of the header boxes.
        /// </summary>
        private static Cursor vDefaultCursor;
        #region Event
        [Description("Event thrown when the displayed month changed")]
        [Category("MonthAgenda - Event")]
        public event MonthChangedHandler MonthChanged;
        /// <summary>
        /// Raises MonthChanged only when a handler is attached, but gives focus back to the picture
        /// box in every case.
        /// </summary>
        protected virtual void OnMonthChanged(MonthEventArgs args)
        {
            if (MonthChanged != null)
                MonthChanged(this, args);
            pb_Agenda.Focus();
        }

        [Description("Event thrown when a day was clicked")]
        [Category("MonthAgenda - Event")]
        public event ClickedOnDayHandler ClickedOnDay;
        protected virtual void OnClickedOnDay(DayEventArgs args)
        {
            if (ClickedOnDay != null)
                ClickedOnDay(this, args);
            pb_Agenda.Focus();
        }
        #endregion
        /// <summary>
        /// Builds the designer controls first, because the Days grid and header layout are sized
        /// from pb_Agenda.
        /// </summary>
        public MonthAgenda()
        {
            InitializeComponent();
            // Days gets the picture box size and the 70-pixel offset where its grid begins, and is
            // laid out once so cells exist before the first paint.
            vDays = new Days(pb_Agenda.Size, vHeaderHeight + vHeaderDayHeight);
            vDays.Resize();
            vDefaultCursor = this.Cursor;
            this.MouseWheel += new MouseEventHandler(Event_MouseWheel);
            for (int i = 0; i < vHeader.Length; i++)
                if (vHeader[i] == null)
                    vHeader[i] = new MonthRectangleInfo();

            // The first column also takes the remainder, less one pixel: with a width of 590, 590
            // / 7 = 84 and 590 % 7 = 2, so column 0 is 85 wide and the other six are 84, ending at
            // 589 so the last border stays inside the box.
            Rectangle rDay = new Rectangle(new Point(0, MonthAgenda.vHeaderHeight), new Size((pb_Agenda.Width / 7) + pb_Agenda.Width % 7 - 1, MonthAgenda.vHeaderDayHeight));
            for (int j = 0; j < vHeaderDays.Length; j++)
            {
                if (vHeaderDays[j] == null)
                    vHeaderDays[j] = new MonthRectangleInfo();

                vHeaderDays[j].Rectangle = rDay;
                rDay = new Rectangle(new Point(rDay.X + rDay.Width, MonthAgenda.vHeaderHeight), new Size(pb_Agenda.Width / 7, MonthAgenda.vHeaderDayHeight));
                // Names set here are replaced from the language again on each Redraw, so a later
                // language change still shows.
                vHeaderDays[j].DayNumber = vLanguage.GetDayData()[j];
            }
        }

        /// <summary>
        /// Lays out the three top boxes for the current width and gives the arrows their colours,
        /// font and symbols; Redraw calls it first each time.
        /// </summary>
        private void SetHeaders()
        {
            //Left arrow for the previous month
            vHeader[0].Rectangle = new Rectangle(new Point(0, 0), new Size(51, vHeaderHeight));
            // The arrow text colour comes from the right arrow's back colour as it was before this
            // call: black when R * R * B is above 385, white otherwise; for R = 10, B = 10 the
            // product is 1000, so black.
            Color cUsed = vHeader[2].BackColor;
            int d = cUsed.R * cUsed.R * cUsed.B;
            Color Under = d > 385 ? Color.Black : Color.White;
            // Read before vHeader[2] is reassigned below, so the left arrow takes the right
            // arrow's previous back colour.
            vHeader[0].BackColor = vHeader[2].BackColor;
            vHeader[0].TextColor = Under;
            vHeader[0].TextFont = new Font("Times new Roman", 15);
            vHeader[0].BorderPen = new Pen(vHeader[2].BackColor);
            vHeader[0].DayNumber = "<<";
            //Month and year
            vHeader[1].Rectangle = new Rectangle(new Point(51, 0), new Size(pb_Agenda.Width - 102, vHeaderHeight));
            vHeader[1].BorderPen = new Pen(vHeader[1].BackColor);
            //Right arrow for the next month
            vHeader[2].Rectangle = new Rectangle(new Point(pb_Agenda.Width - 51, 0), new Size(51, vHeaderHeight));
            // The right arrow copies the month box's back colour, so after a redraw the arrows
            // follow whatever HeaderBackColor set on the middle box.
            vHeader[2].BackColor = vHeader[1].BackColor;
            vHeader[2].TextColor = Under;
            vHeader[2].TextFont = new Font("Times new Roman", 15);
            vHeader[2].BorderPen = new Pen(vHeader[2].BackColor);
            vHeader[2].DayNumber = ">>";
        }

        /// <summary>
        /// Redraws at once on the picture box, through a Graphics freed afterwards.
        /// </summary>
        protected void Redraw()
        {
            using (Graphics g = pb_Agenda.CreateGraphics())
                Redraw(g);
        }

        /// <summary>
        /// Paints into the given Graphics, either the one from a Paint event or one made by
        /// Redraw() for an immediate draw.
        /// </summary>
        protected void Redraw(Graphics g)
        {
            SetHeaders();
            string[] Months = vLanguage.GetMonthData();
            string[] Days = vLanguage.GetDayData();
            // Month names are indexed from zero, so March (month 3) reads Months[2]; the year
            // follows after a space.
            vHeader[1].DayNumber = Months[(vDays.Date.Month - 1)] + ' ' + vDays.Date.Year.ToString();
            //Drawing header
            for (int i = 0; i < 3; i++)
            {
                g.FillRectangle(new SolidBrush(vHeader[i].BackColor), vHeader[i].Rectangle);
                g.DrawRectangle(vHeader[i].BorderPen, vHeader[i].Rectangle);
                SizeF sz = g.MeasureString(vHeader[i].DayNumber, vHeader[i].TextFont);
                // Centres the text inside the box: half the box size minus half the measured text
                // size, per axis.
                sz.Width = (vHeader[i].Rectangle.Width / 2) - (sz.Width/2);
                sz.Height = (vHeader[i].Rectangle.Height / 2) - (sz.Height/2);
                
                // The centring above is measured from the rectangle's own origin, so the text is
                // moved by the box's X: 51 for the month and year, pb_Agenda.Width - 51 for the
                // right arrow.
                sz.Width += vHeader[i].Rectangle.X;
                g.DrawString(vHeader[i].DayNumber, vHeader[i].TextFont, new SolidBrush(vHeader[i].TextColor), new Point((int)sz.Width, (int)sz.Height));
            }

            //Drawing headerDay
            for (int i = 0; i < 7; i++)
            {
                // Day names are reloaded from the language on each draw.
                vHeaderDays[i].DayNumber = Days[i];
                g.FillRectangle(new SolidBrush(vHeaderDays[i].BackColor), vHeaderDays[i].Rectangle);
                //Day name on headers
                g.DrawRectangle(vHeaderDays[i].BorderPen, vHeaderDays[i].Rectangle);
                SizeF sz = g.MeasureString(vHeaderDays[i].DayNumber, vHeaderDays[i].TextFont);
                // Unlike the top row, the offset of each box is added here directly, since the day
                // names sit at Y = 40.
                sz.Width = vHeaderDays[i].Rectangle.X + (vHeaderDays[i].Rectangle.Width / 2) - (sz.Width / 2);
                sz.Height = vHeaderDays[i].Rectangle.Y + vHeaderDays[i].Rectangle.Height / 2 - (sz.Height / 2);
                g.DrawString(vHeaderDays[i].DayNumber, vHeaderDays[i].TextFont, new SolidBrush(vHeaderDays[i].TextColor), new Point((int)sz.Width, (int)sz.Height));
            }
            //Drawing the days
            vDays.Resize();
            // Cells come from enumerating Days after its Resize, so their rectangles, colours and
            // text match the current date and size.
            foreach (MonthRectangleInfo mri in vDays)
            {
                // Days has already given today's cell the today colour.
                g.FillRectangle(new SolidBrush(mri.BackColor), mri.Rectangle);
                g.DrawRectangle(mri.BorderPen, mri.Rectangle);
                SizeF sz = g.MeasureString(mri.DayNumber, mri.TextFont);
                // The day number is placed flush with the cell's top-right corner: X plus the cell
                // width minus the text width.
                sz.Width = mri.Rectangle.X + (mri.Rectangle.Width - sz.Width);
                sz.Height = mri.Rectangle.Y;
                Font FontBold = new Font(mri.TextFont, FontStyle.Bold);
                g.DrawString(mri.DayNumber, mri.TextFont, new SolidBrush(mri.TextColor), new Point((int)sz.Width, (int)sz.Height));
                // The meeting text goes at the bottom-left in bold, raised by its height measured
                // in the regular font.
                g.DrawString(mri.Text, FontBold, new SolidBrush(mri.TextColor), new Point(mri.Rectangle.X, mri.Rectangle.Y + mri.Rectangle.Height - (int)g.MeasureString(mri.Text, mri.TextFont).Height));
                // The cell text is cleared once drawn; Days fills it again on the next Resize.
                mri.Text = "";
            }
        }

        /// <summary>
        /// Recomputes the header and day-name rectangles for the new picture box size, updates Days
        /// with it, then draws at once.
        /// </summary>
        protected void Resized()
        {
            //Draw the month name on the top 
            vHeader[1].Rectangle = new Rectangle(new Point(0, 0), new Size(pb_Agenda.Width - 1, MonthAgenda.vHeaderHeight));
            //draw the headers of name days
            Rectangle rDay = new Rectangle(new Point(0, MonthAgenda.vHeaderHeight), new Size((pb_Agenda.Width / 7) + pb_Agenda.Width % 7 - 1, MonthAgenda.vHeaderDayHeight));
            for (int i = 0; i < 7; i++)
            {
                vHeaderDays[i].Rectangle = rDay;
                rDay = new Rectangle(new Point(rDay.X + rDay.Width, MonthAgenda.vHeaderHeight), new Size(pb_Agenda.Width / 7, MonthAgenda.vHeaderDayHeight));
            }
            // Days lays out its cells from this size on its next Resize, which Redraw performs.
            vDays.ComponentSize = pb_Agenda.Size;
            Redraw();
        }

        /// <summary>
        /// Tests the left arrow, then the right arrow, then the month box, and reports the first
        /// hit; the edges themselves count as outside, since each test is strict.
        /// </summary>
        protected bool IsCursorOnMonth(MouseEventArgs e, out ClickOnMenu _ClickOnMenu)
        {
            Int32 width = vHeader[0].Rectangle.Width;
            Int32 height = vHeader[0].Rectangle.Height;
            Int32 X = vHeader[0].Rectangle.X;
            Int32 Y = vHeader[0].Rectangle.Y;
            if ((e.X > X && e.X < (width + X)) && (e.Y > Y && e.Y < (height + Y)))
            {
                _ClickOnMenu = ClickOnMenu.PreviousMonth;
                return true;
            }
            width = vHeader[2].Rectangle.Width;
            height = vHeader[2].Rectangle.Height;
            X = vHeader[2].Rectangle.X;
            Y = vHeader[2].Rectangle.Y;
            if ((e.X > X && e.X < (width + X)) && (e.Y > Y && e.Y < (height + Y)))
            {
                // Only the right arrow and month box set Cursor.Current here; MouseMove sets the
                // control cursor for both arrows.
                Cursor.Current = Cursors.Hand;
                _ClickOnMenu = ClickOnMenu.NextMonth;
                return true;
            }
            width = vHeader[1].Rectangle.Width;
            height = vHeader[1].Rectangle.Height;
            X = vHeader[1].Rectangle.X;
            Y = vHeader[1].Rectangle.Y;
            if ((e.X > X && e.X < (width + X)) && (e.Y > Y && e.Y < (height + Y)))
            {
                Cursor.Current = Cursors.Default;
                _ClickOnMenu = ClickOnMenu.MenuDate;
                return true;
            }
            _ClickOnMenu = ClickOnMenu.Nothing;
            return false;
        }

        /// <summary>
        /// Returns the first day cell whose rectangle contains the click point, or null with false
        /// when none does.
        /// </summary>
        protected bool IsCursorOnDay(MouseEventArgs e, out MonthRectangleInfo _MonthRectangleInfo)
        {
            foreach (MonthRectangleInfo mri in vDays)
                if (mri.Rectangle.Contains(e.Location))
                {
                    _MonthRectangleInfo = mri;
                    return true;
                }
            _MonthRectangleInfo = null;
            return false;
        }

        public void DisplayToday()
        {
            // Sets the date and redraws, and raises MonthChanged even when today is already in
            // the displayed month.
            DateTime oldDate = vDays.Date;
            vDays.Date = DateTime.Today;
            Redraw();
            OnMonthChanged(new MonthEventArgs(oldDate, vDays.Date));
        }

        public void FocusCal()
        {
            pb_Agenda.Focus();
        }

        #region Picture Event
        /// <summary>
        /// Every paint redraws the whole calendar into the event's Graphics.
        /// </summary>
        private void Event_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            Redraw(e.Graphics);
        }

        /// <summary>
        /// Handles a header click first and then tests the same point against the day cells; header
        /// clicks work with any mouse button, cell clicks only with the left one.
        /// </summary>
        private void Event_PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            ClickOnMenu _ClickOnMenu;
            if (IsCursorOnMonth(e, out _ClickOnMenu))
                switch (_ClickOnMenu)
                {
                    case ClickOnMenu.NextMonth:
                        // The old date given to the event is rebuilt from the new one, so its day
                        // can differ: 31 January goes to 28 or 29 February, reported as coming
                        // from 28 or 29 January.
                        vDays.Date = vDays.Date.AddMonths(1);
                        Redraw();
                        OnMonthChanged(new MonthEventArgs(vDays.Date.AddMonths(-1), vDays.Date));
                        break;
                    case ClickOnMenu.PreviousMonth:
                        vDays.Date = vDays.Date.AddMonths(-1);
                        Redraw();
                        OnMonthChanged(new MonthEventArgs(vDays.Date.AddMonths(1), vDays.Date));
                        break;
                    case ClickOnMenu.MenuDate:
                        // Taken before the dialog changes anything, so the event carries the date
                        // shown before the choice.
                        DateTime OldVal = DateToDisplay;
                        DateSelector fDateSelector = new DateSelector();
                        fDateSelector.MonthNames = vLanguage.GetMonthData();
                        fDateSelector.Date = vDays.Date;
                        // Centres the dialog under the month box, just below the top row,
                        // converted to screen coordinates.
                        fDateSelector.Location = pb_Agenda.PointToScreen(new Point(vHeader[1].Rectangle.X + (vHeader[1].Rectangle.Width - fDateSelector.Width) / 2, vHeaderHeight));

                        fDateSelector.ShowDialog();
                        // The selector closes without a year when it is left without a choice.
                        if (fDateSelector.Year == 0)
                            return;

                        // A chosen month always starts on day 1, whatever day was shown before.
                        vDays.Date = new DateTime(fDateSelector.Year, fDateSelector.Month, 1);
                        Redraw();
                        OnMonthChanged(new MonthEventArgs(OldVal, DateToDisplay));
                        break;
                }


            MonthRectangleInfo _MonthRectangleInfo;
            // Cells of the shown month raise ClickedOnDay; cells after it go forward one month,
            // and every other cell goes back one month.
            if (IsCursorOnDay(e, out _MonthRectangleInfo) && e.Button == MouseButtons.Left && _MonthRectangleInfo != null)
            {
                // DayNumber holds the day as text, so it is parsed back to build the clicked date
                // in the shown year and month.
                if (_MonthRectangleInfo.Position == CasePositionInMonth.InMonth)
                    OnClickedOnDay(new DayEventArgs(new DateTime(vDays.Date.Year, vDays.Date.Month, Int32.Parse(_MonthRectangleInfo.DayNumber))));
                else if (_MonthRectangleInfo.Position == CasePositionInMonth.After)
                {
                    vDays.Date = vDays.Date.AddMonths(1);
                    Redraw();
                    OnMonthChanged(new MonthEventArgs(vDays.Date.AddMonths(-1), vDays.Date));
                }
                else
                {
                    vDays.Date = vDays.Date.AddMonths(-1);
                    Redraw();
                    OnMonthChanged(new MonthEventArgs(vDays.Date.AddMonths(1), vDays.Date));
                }
            }
        }

        private void Event_PictureBox_SizeChanged(object sender, EventArgs e)
        {
            // Mono scales the picture box inside InitializeComponent, before the constructor has
            // made the days and headers; the constructor lays them out itself.
            if (vDays != null)
                Resized();
        }

        /// <summary>
        /// Shows a hand over either arrow and the saved default cursor outside the header; over the
        /// month box the cursor is left as it is.
        /// </summary>
        private void Event_PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            ClickOnMenu _ClickOnMenu;
            IsCursorOnMonth(e, out _ClickOnMenu);
            switch (_ClickOnMenu)
            { 
                case ClickOnMenu.NextMonth: case ClickOnMenu.PreviousMonth:
                    Cursor = Cursors.Hand;
                    break;
                case ClickOnMenu.Nothing:
                    Cursor = vDefaultCursor;
                    break;
            }
        }
        #endregion

        #region Control Event
        /// <summary>
        /// Wheel up moves one month forward and wheel down one month back; a zero delta does
        /// nothing. The DateToDisplay setter redraws before the event is raised.
        /// </summary>
        private void Event_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                DateTime OldVal = DateToDisplay;
                DateToDisplay = DateToDisplay.AddMonths(1);
                OnMonthChanged(new MonthEventArgs(OldVal, DateToDisplay));
            }
            else if (e.Delta < 0)
            {
                DateTime OldVal = DateToDisplay;
                DateToDisplay = DateToDisplay.AddMonths(-1);
                OnMonthChanged(new MonthEventArgs(OldVal, DateToDisplay));
            }
        }
        #endregion


        #region Properties
        [Browsable(false)]
        public List<MeetingRow> MeetingList
        {
            get
            {
                return this.vDays.MeetingList;
            }
            set
            {
                // The counts of each day are made on the next Redraw, through Days.Resize.
                this.vDays.MeetingList = value;
                // Invalidate queues a Paint rather than drawing at once, so several changes in a
                // row lead to one repaint.
                this.pb_Agenda.Invalidate();
            }
        }

        [Description("Language of the calendar")]
        [Category("Options - Language")]
        public String Language
        {
            get
            {
                return vLanguage.SelectedLanguage;
            }
            set
            {
                // No redraw here; the new names appear on the next draw.
                this.vLanguage.SelectedLanguage = value;
            }
        }

        [Description("Language file of the calendar")]
        [Category("Options - Language")]
        [Editor(typeof(TypeEditors.UIPathEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public String LanguageFile
        {
            get
            {
                return this.vLanguage.Path;
            }
            set
            {
                vLanguage.Path = value;
            }
        }

        [Description("The color of the upper header text")]
        [Category("Options - Header")]
        public Color HeaderTextColor
        {
            get
            {
                // Only the month box uses this colour; the arrows get black or white from
                // SetHeaders.
                return vHeader[1].TextColor;
            }
            set
            {
                vHeader[1].TextColor = value;
                Redraw();
            }
        }
        
        [Description("Font of the header text")]
        [Category("Options - Header")]
        public Font HeaderTextFont
        {
            get
            {
                return vHeader[1].TextFont;
            }
            set
            {
                // Sizes above 32 are replaced by a 32-point font of the same name, which drops any
                // style such as bold.
                if (value.Size > 32)
                    value = new System.Drawing.Font(value.Name, 32);
                vHeader[1].TextFont = value;
                Redraw();
            }
        }
        
        [Description("Background color of the header")]
        [Category("Options - Header")]
        public Color HeaderBackColor
        {
            get
            {
                return vHeader[1].BackColor;
            }
            set
            {
                // Sets all three boxes, so both arrows match the month box and SetHeaders picks
                // their text colour from it.
                for (int i = 0; i < vHeader.Length; i++)
                    vHeader[i].BackColor = value;
                Redraw();
            }
        }
        
        [Description("Color of text of the header of day")]
        [Category("Options - HeaderDay")]
        public Color HeaderDayTextColor
        {
            get
            {
                // All seven day-name boxes share the same settings, so box 1 stands for all of
                // them in these getters.
                return vHeaderDays[1].TextColor;
            }
            set
            {
                for (int i = 0; i < vHeaderDays.Length; i++)
                    vHeaderDays[i].TextColor = value;
                Redraw();
            }
        }
        
        [Description("Font of the header day text")]
        [Category("Options - HeaderDay")]
        public Font HeaderDayTextFont
        {
            get
            {
                return vHeaderDays[1].TextFont;
            }
            set
            {
                // Sizes above 20 are replaced by a 20-point font of the same name, dropping any
                // style.
                if (value.Size > 20)
                    value = new System.Drawing.Font(value.Name, 20);
                for (int i = 0; i < vHeaderDays.Length; i++)
                    vHeaderDays[i].TextFont = value;
                Redraw();
            }
        }
        
        [Description("Background color of the header day")]
        [Category("Options - HeaderDay")]
        public Color HeaderDayBackColor
        {
            get
            {
                return vHeaderDays[1].BackColor;
            }
            set
            {
                for (int i = 0; i < vHeaderDays.Length; i++)
                    vHeaderDays[i].BackColor = value;
                Redraw();
            }
        }

        [Description("Color of the Header of days Border")]
        [Category("Options - HeaderDay")]
        [Browsable(true)]
        public Color HeaderBorderDay
        {
            get
            {
                return vHeaderDays[1].BorderPen.Color;
            }
            set
            {
                // One Pen object is shared by all seven day-name boxes.
                Pen p = new Pen(value);
                for (int i = 0; i < vHeaderDays.Length; i++)
                    vHeaderDays[i].BorderPen = p;
                Redraw();
            }
        }

        [Description("Color of the text of the days")]
        [Category("Options-Days")]
        public Color DaysTextColor
        {
            get
            {
                return vDays.ColorText;
            }
            set
            {
                vDays.ColorText = value;
                Redraw();
            }
        }

        [Description("Font of the days")]
        [Category("Options-Days")]
        public Font DaysTextFont
        {
            get
            {
                return vDays.Font;
            }
            set
            {
                vDays.Font = value;
                Redraw();
            }
        }

        [Description("Background color of the days")]
        [Category("Options-Days")]
        public Color DaysBackColor
        {
            get
            {
                return vDays.ColorBack;
            }
            set
            {
                vDays.ColorBack = value;
                Redraw();
            }
        }

        [Description("Background color of the days which are out of the month")]
        [Category("Options-Days")]
        public Color DaysNonInMonthColor
        {
            get
            {
                return vDays.ColorNonMonthBack;
            }
            set
            {
                vDays.ColorNonMonthBack = value;
                Redraw();
            }
        }

        [Description("Color of the columns border (which separates the days)")]
        [Category("Options-Days")]
        public Color DaysBorderColor
        {
            get
            {
                return vDays.ColorSurround;
            }
            set
            {
                vDays.ColorSurround = value;
                // The day-name borders follow the grid border colour, each with its own new Pen,
                // replacing any HeaderBorderDay value.
                for (int i = 0; i < vHeaderDays.Length; i++)
                    vHeaderDays[i].BorderPen = new Pen(value);
                Redraw();
            }
        }

        [Description("Date to display")]
        [Category("Options-Days")]
        [Browsable(false)]
        public DateTime DateToDisplay
        {
            get
            {
                return vDays.Date;
            }
            set
            {
                // Does not raise MonthChanged; the callers in this class that change months raise
                // it themselves after this redraw.
                vDays.Date = value;
                Redraw();
            }
        }

        [Description("Background color of Today")]
        [Category("Options-Today")]
        public Color TodayBackColor
        {
            get
            {
                return vDays.TodayBackColor;
            }
            set
            {
                // Days applies this colour to today's cell when it lays out the grid during
                // Redraw.
                vDays.TodayBackColor = value;
                Redraw();
            }
        }

        #endregion
    }
}
