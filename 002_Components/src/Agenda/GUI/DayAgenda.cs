/*
 * Shows one day of an agenda as a bitmap drawn by ImgHours inside a scrolling picture box, and
 * turns mouse gestures on it into meeting requests. A left press records the slot under the cursor
 * as the start. Each move draws an inverted band from that point. The release records the end slot
 * and picks which event to raise. The public properties forward to one shared ImgHours instance,
 * which holds the date, the meetings, the colours and the slot rectangles that the hit tests read.
 */
namespace Components.Agenda.GUI
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.ComponentModel;

    using Components.Agenda.Management;

    /// <summary>
    /// Vue d'un jour de l'agenda : les demi-heures du jour, dessinées par ImgHours. Un glisser, ou un clic sur
    /// un créneau libre, demande un rendez-vous ; un clic sur un rendez-vous demande sa modification.
    /// </summary>
    public class DayAgenda : UserControl
    {
        /// <summary>
        /// Set by a size change of the picture box; the next OnPaint redraws the bitmap and clears
        /// it.
        /// </summary>
        private bool vIsResized = false;
        /// <summary>
        /// True from a left press until its release is handled; the release raises events only
        /// while it is set.
        /// </summary>
        private bool vIsMeetingCreating = false;
        /// <summary>
        /// True during a left-button drag; MouseMove draws the selection band only then.
        /// </summary>
        private bool vHaveMouse = false;

        /// <summary>
        /// Draws the day and owns the meetings, slot rectangles and colours; every property and hit
        /// test goes through this instance.
        /// </summary>
        private ImgHours vHours = new ImgHours();

        /// <summary>
        /// Scroll position that OnPaint copies into AutoScrollPosition while vIsScrolled is set;
        /// DisplayFirstHour fills it.
        /// </summary>
        private System.Drawing.Point vAutoScrollPosition = new Point();

        /// <summary>
        /// Number of slots the clip is shifted per wheel step in Wheel.
        /// </summary>
        private short vLinesToScroll = 1;

        /// <summary>
        /// One request object reused by every gesture: MouseDown fills Start, and MouseUp fills
        /// End, Creating and Identifiant before passing it to an event.
        /// </summary>
        private MeetingInfo vMeetingRow = new MeetingInfo();

        /// <summary>
        /// True until the first paint, which applies vAutoScrollPosition and clears it.
        /// </summary>
        private bool vIsScrolled = true;

        /// <summary>
        /// Only the hour and minute (8:30) are read, by DisplayFirstHour.
        /// </summary>
        private DateTime vFirstHourToDisplay = new DateTime(1, 1, 1, 8, 30, 0);
        /// <summary>
        /// Top-left corner of the selection band, in the control's coordinates.
        /// </summary>
        private Point vStartingFocusePoint = new Point(0, 0);
        /// <summary>
        /// Band end drawn by the last move, kept so the next move can invert that band away.
        /// </summary>
        private Point vPreviousFocusePoint = new Point(0, 0);

        private PictureBox pb_Day;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Init the calendar
        /// </summary>
        public DayAgenda()
        {
            InitializeComponent();
            // Keeps the initial scroll position so the first paint restores it.
            vAutoScrollPosition = AutoScrollPosition;
            vHours.SizeOfComponent = this.pb_Day.Size;
            // The picture box takes the full-day height from ImgHours; with AutoScroll the control
            // scrolls when that height exceeds its own.
            pb_Day.Height = vHours.Height;
            AutoScroll = true;
        }

        /// <summary>
        /// Redraw a graphic
        /// </summary>
        protected void Redraw(System.Drawing.Graphics g)
        {
            // ImgHours draws the whole day into its bitmap, which the picture box shows.
            vHours.Draw();
            pb_Day.Image = vHours.Image;
        }

        /// <summary>
        /// Used when the mouse wheel is used
        /// </summary>
        private void Wheel(ScrollDirection _ScrollDirection)
        {
            // Shifts the clip of a new Graphics by vLinesToScroll slot heights, positive Y for
            // Down and negative for Up.
            System.Drawing.Graphics g = pb_Day.CreateGraphics();
            switch (_ScrollDirection)
            {
                case(ScrollDirection.Down):
                    g.TranslateClip(0, vLinesToScroll * Hours.HEADER_HEIGHT);
                    break;
                case(ScrollDirection.Up):
                    g.TranslateClip(0, -vLinesToScroll * Hours.HEADER_HEIGHT);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Display the first hour set in the component
        /// </summary>
        public void DisplayFirstHour()
        {
            // Minutes since midnight, e.g. 8:30 gives 8 * 60 + 30 = 510.
            Int32 minutes = vFirstHourToDisplay.Hour * 60 + vFirstHourToDisplay.Minute;

            // Index of the slot holding that time; with a TimeOfMeeting of 30, 510 / 30 gives slot
            // 17 and a scroll Y of 17 * HEADER_HEIGHT.
            int slot = minutes / TimeOfMeeting;

            // A slot past the last day part leaves the scroll position unchanged.
            if (slot <= Hours.DAYS_PARTS)
            {
                vAutoScrollPosition = new Point(vAutoScrollPosition.X, slot * Hours.HEADER_HEIGHT);
                // OnPaint copies vAutoScrollPosition into AutoScrollPosition only while
                // vIsScrolled is true.
                OnPaint(new PaintEventArgs(pb_Day.CreateGraphics(), new Rectangle(pb_Day.Location, pb_Day.Size)));
            }
        }

        /// <summary>
        /// Paint the component
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The bitmap is rebuilt only after a size change, not on every paint.
            if (vIsResized)
            {
                Redraw(g);
                vIsResized = false;
            }
            if (vIsScrolled)
            {
                AutoScrollPosition = vAutoScrollPosition;
                vIsScrolled = false;
            }
            base.OnPaint(e);
        }

        #region Event

        private void Event_MouseDown(object sender, MouseEventArgs e)
        {
            // Double clicks are ignored, so only a single press starts a selection.
            if (e.Clicks < 2)
            {
                Focus();
                if (e.Button == MouseButtons.Left)
                {
                    vIsMeetingCreating = true;

                    // The first slot rectangle containing the press gives the start date; if none
                    // contains it, Start keeps its value from the previous gesture.
                    foreach (DayRectangleInfo info in vHours.ListToDraw)
                    {
                        if (info.Rectangle.Contains(e.Location))
                        {
                            // Rectangle.Y / HeaderHeight is the slot row index that GetDate turns
                            // into a date.
                            vMeetingRow.Start = vHours.GetDate(info.Rectangle.Y / vHours.HeaderHeight);
                            vStartingFocusePoint = info.Rectangle.Location;
                            break;
                        }
                    }

                    // The band starts at the right edge of the hour column at the cursor's Y,
                    // whatever the loop found.
                    vStartingFocusePoint = new Point(vHours.HeaderWidth, e.Y);
                    // Mouse positions are relative to pb_Day; the offset moves them into the
                    // control's coordinates, which RectangleToScreen expects.
                    vStartingFocusePoint.Offset(pb_Day.Left, pb_Day.Top);

                    vPreviousFocusePoint = vStartingFocusePoint;

                    vHaveMouse = true;
                }
            }
        }

        private void Event_MouseMove(object sender, MouseEventArgs e)
        {
            if (vHaveMouse)
            {
                Point focusePoint = new Point(vHours.HeaderWidth, e.Y);
                focusePoint.Offset(pb_Day.Left, pb_Day.Top);

                // The first rectangle covers the band drawn by the previous move and the second
                // the band up to the cursor; on the first move the first one has zero height.
                Rectangle rectangle = RectangleToScreen(new Rectangle(vStartingFocusePoint, new Size(pb_Day.Width - vHours.HeaderWidth, vPreviousFocusePoint.Y - vStartingFocusePoint.Y)));
                Rectangle rectangle2 = RectangleToScreen(new Rectangle(vStartingFocusePoint, new Size(pb_Day.Width - vHours.HeaderWidth, focusePoint.Y - vStartingFocusePoint.Y)));

                // Reversible fills invert the screen pixels, so filling the old band again erases
                // it before the new band is drawn.
                ControlPaint.FillReversibleRectangle(rectangle, Color.Black);
                ControlPaint.FillReversibleRectangle(rectangle2, Color.Black);

                vPreviousFocusePoint = focusePoint;
            }
        }


        private void Event_MouseUp(object sender, MouseEventArgs e)
        {
            if (vHaveMouse)
            {
                int idMeeting = -1;

                if (e.Button == MouseButtons.Left)
                {
                    if (vIsMeetingCreating)
                    {
                        // A release outside every slot asks for nothing, whatever an earlier drag
                        // ended on.
                        vMeetingRow.End = vMeetingRow.Start;
                        foreach (DayRectangleInfo info in vHours.ListToDraw)
                        {
                            if (info.Rectangle.Contains(e.Location))
                            {
                                // The release slot gives the end date and its IDMeeting, which
                                // selects between modification and a one-slot creation below.
                                vMeetingRow.End = vHours.GetDate(info.Rectangle.Y / vHours.HeaderHeight);
                                vPreviousFocusePoint = info.Rectangle.Location;
                                idMeeting = info.IDMeeting;
                                break;
                            }
                        }

                        // The drag ends here; later moves no longer draw the band.
                        vHaveMouse = false;
                    }
                }

                Point focusePoint = new Point(vHours.HeaderWidth, e.Y);
                focusePoint.Offset(pb_Day.Left, pb_Day.Top);

                // Inverts the band up to the release point once more, undoing the band the last
                // move drew at that extent.
                Rectangle rectangle2 = RectangleToScreen(new Rectangle(vStartingFocusePoint, new Size(pb_Day.Width - vHours.HeaderWidth, focusePoint.Y - vStartingFocusePoint.Y)));
                ControlPaint.FillReversibleRectangle(rectangle2, Color.Black);

                // A drag that ends before its start is dropped. One that ends after it raises a
                // creation request. When both dates are equal, a click on a meeting asks for its
                // modification and a click on a free slot asks for a meeting of that half hour.
                if(vIsMeetingCreating)
                    if (vMeetingRow.End < vMeetingRow.Start)
                    {
                        // A backward drag raises no event.
                        vIsMeetingCreating = false;
                    }
                    else if (vMeetingRow.Start < vMeetingRow.End)
                    {
                        vMeetingRow.Creating = true;
                        vMeetingRow.Identifiant = 0;
                        OnMeetingAsked(new MeetingEventArgs(vMeetingRow));
                    }
                    else if (idMeeting > 0)
                    {
                        bool found = false;

                        // Only a meeting whose ID matches the released slot's IDMeeting is copied
                        // into vMeetingRow. If none matches, found stays false and no event fires.
                        foreach (MeetingRow item in vHours.Hour)
                        {
                            // The loop has no break, so if several rows share the ID, the last
                            // one's dates are used.
                            if (item.IDMeeting == idMeeting)
                            {
                                vMeetingRow.Start = item.StartDate;
                                vMeetingRow.End = item.EndDate;
                                vMeetingRow.Creating = false;
                                vMeetingRow.Identifiant = idMeeting;
                                found = true;
                            }
                        }

                        if (found)
                        {
                            OnMeetingModificationAsked(new MeetingModificationEventArgs(vMeetingRow, idMeeting));
                        }
                    }
                    else if (idMeeting == 0)
                    {
                        // A click on a free slot asks for one slot, e.g. Start 10:00 with a
                        // TimeOfMeeting of 30 gives End 10:30.
                        vMeetingRow.End = vMeetingRow.Start.AddMinutes(TimeOfMeeting);
                        vMeetingRow.Creating = true;
                        vMeetingRow.Identifiant = 0;
                        OnMeetingAsked(new MeetingEventArgs(vMeetingRow));
                    }

                // Cleared on every handled release, so a new selection always needs a new press.
                vIsMeetingCreating = false;
            }
        }

        private void Event_SizeChanged(object sender, EventArgs e)
        {
            vIsResized = true;
            // ImgHours draws at every new size; a picture box narrower than the hour column has
            // no meeting column to draw.
            if (pb_Day.Width > vHours.HeaderWidth)
                vHours.SizeOfComponent = pb_Day.Size;
        }

        #endregion

        #region Event


        /// <summary>
        /// Event thrown when a meeting creation is asked
        /// </summary>
        [Description("Event thrown when a meeting creation is asked"), Category("DayAgenda - Event")]
        public event MeetingAskedHandler MeetingAsked;
        protected virtual void OnMeetingAsked(MeetingEventArgs args)
        {
            if (MeetingAsked != null)
                MeetingAsked(this, args);
        }

        [Description("Event thrown when a meeting modification is asked"), Category("DayAgenda - Event")]
        public event MeetingModificationAskedHandler MeetingModificationAsked;
        protected virtual void OnMeetingModificationAsked(MeetingModificationEventArgs args)
        {
            if (MeetingModificationAsked != null)
                MeetingModificationAsked(this, args);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The DayConcerned
        /// </summary>
        [Description("The date to display in the DayAgenda"), Category("DayAgenda-Options")]
        [Browsable(true)]
        public DateTime DateToDisplay
        {
            get
            {
                return vHours.DateToDisplay;
            }
            set
            {
                // Set before MeetingList, which keeps the meetings of this day only.
                vHours.DateToDisplay = value;
            }
        }

        /// <summary>
        /// Meetings of the DayAgenda widget: the ones of DateToDisplay are kept and drawn.
        /// </summary>
        [Browsable(false)]
        public System.Collections.Generic.List<MeetingRow> MeetingList
        {
            get
            {
                return vHours.MeetingList;
            }
            set
            {
                // The new bitmap is shown at once instead of waiting for a size change to trigger
                // Redraw.
                vHours.MeetingList = value;
                pb_Day.Image = vHours.Image;
            }
        }

        /// <summary>
        /// Redraws the day with the current colours and fonts.
        /// </summary>
        public void RefreshComponent()
        {
            // Redraw ignores its Graphics argument, so null is accepted; Invalidate then repaints
            // the picture box.
            Redraw(null);
            pb_Day.Invalidate();
        }

        /// <summary>
        /// Return the Time of a meeting
        /// </summary>
        [Browsable(false)]
        public static int TimeOfMeeting
        {
            get 
            {
                // Length of one slot in minutes: 24 hours split into DAYS_PARTS, then times 60,
                // e.g. 24 / 48 * 60 = 30.
                float minutes = 24;
                minutes /= Hours.DAYS_PARTS;
                minutes *= 60;

                // An exact zero is replaced by 1 minute, so DisplayFirstHour never divides by zero
                // in that case; the final cast truncates any fraction.
                if (minutes == 0)
                    minutes = 1;

                return (int)minutes; 
            }
        }

        /// <summary>
        /// Background color of a non-meeting slot
        /// </summary>
        [Description("Background color of a non-meeting"), Category("DayAgenda-Options Color")]
        public Color NonMeetingBackColor
        {
            get
            {
                return vHours.NonMeetingBackColor;
            }
            set
            {
                // Each appearance setter stores the value in ImgHours, lets it recalculate, then
                // repaints the control.
                vHours.NonMeetingBackColor = value;
                vHours.Recalculate();
                Refresh();
            }
        }

        /// <summary>
        /// Second color of the meeting slot
        /// </summary>
        [Description("Second Color a the fading color of a meeting"), Category("DayAgenda-Options Color")]
        public Color SecondMeetingFadeColor
        {
            get
            {
                return vHours.SecondMeetingBackcolor;
            }
            set
            {
                vHours.SecondMeetingBackcolor = value;
                vHours.Recalculate();
                Refresh();
            }
        }

        /// <summary>
        /// First color of the meeting slot
        /// </summary>
        [Description("First Color a the fading color of a meeting"), Category("DayAgenda-Options Color")]
        public Color FirstMeetingFadeColor
        {
            get
            {
                return vHours.FirstMeetingFadeColor;
            }
            set
            {
                vHours.FirstMeetingFadeColor = value;
                vHours.Recalculate();
                Refresh();
            }
        }

        /// <summary>
        /// Title color
        /// </summary>
        [Description("Color of the text of a meeting"), Category("DayAgenda-Options Color")]
        public Color MeetingTextColor
        {
            get
            {
                return vHours.RdvTextColor;
            }
            set
            {
                vHours.RdvTextColor = value;
                vHours.Recalculate();
                Refresh();
            }
        }

        /// <summary>
        /// Title font
        /// </summary>
        [Description("Font of the text of a meeting"), Category("DayAgenda-Options")]
        public Font MeetingTextFont
        {
            get
            {
                return vHours.RdvTextFont;
            }
            set
            {
                vHours.RdvTextFont = value;
                vHours.Recalculate();
                Refresh();
            }
        }

        /// <summary>
        /// Color of the background of the header
        /// </summary>
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean the resources used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a Dispose call, not finalization, releases the designer components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Code généré par le Concepteur de composants

        /// <summary>
        /// The picture box is anchored to the top, left and right, so its width follows the control
        /// and raises Event_SizeChanged, while its height comes from ImgHours in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pb_Day = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Day)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Day
            // 
            this.pb_Day.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Day.Location = new System.Drawing.Point(0, 0);
            this.pb_Day.Name = "pb_Day";
            this.pb_Day.Size = new System.Drawing.Size(279, 433);
            this.pb_Day.TabIndex = 0;
            this.pb_Day.TabStop = false;
            this.pb_Day.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown);
            this.pb_Day.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_MouseMove);
            this.pb_Day.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Event_MouseUp);
            this.pb_Day.SizeChanged += new System.EventHandler(this.Event_SizeChanged);
            // 
            // DayAgenda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pb_Day);
            this.Name = "DayAgenda";
            this.Size = new System.Drawing.Size(279, 431);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Day)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
