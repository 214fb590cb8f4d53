using System;
using System.Collections.Generic;
using System.Drawing;

namespace Components.Calendar.DayCal.Class
{
    /// <summary>
    /// Repr. a list of hours.
    /// Default in half an hour part, define in the DAYS_PARTS variable
    /// </summary>
    public class Hours
    { //Class variables

        /// <summary>
        /// The width a column should be by default
        /// </summary>
        public const int COLUMN_WIDTH = 50;
        /// <summary>
        /// The height of a header
        /// </summary>
        public const int HEADER_HEIGHT = 25;
        /// <summary>
        /// The height of the part a day would have.
        /// Could be smaller for greater precision
        /// </summary>
        public const int DAYS_PARTS = 48;

        //Protected variables

        /// <summary>
        /// The number of columns of meetings the calendar currently has
        /// </summary>
        protected int vColumns;
        /// <summary>
        /// The list of hours
        /// </summary>
        protected List<DayRectangleInfo> vListToDraw;
        /// <summary>
        /// The background color the non meeting parts would be
        /// </summary>
        protected Color vNonRdvBackColor = Color.White;
        /// <summary>
        /// The text color the non meeting parts would be
        /// </summary>
        protected Color vNonRdvTextColor = Color.Black;
        /// <summary>
        /// The text font the non meeting parts would be
        /// </summary>
        protected Font vNonRdvTextFont = new Font("Times New Roman", 12);
        /// <summary>
        /// The color of a meeting would be the same color as the fade but in a darker format.
        /// This would set the first color of the fade, the color of the meeting starting part
        /// </summary>
        protected Color vFirstMeetingFadeColor = SystemColors.ActiveCaption;
        /// <summary>
        /// This would set the second color of the fade, the color of the meting ending part
        /// </summary>
        protected Color vSecondMeetingFadeColor = SystemColors.ActiveBorder;
        /// <summary>
        /// Color the text of the meeting would have
        /// </summary>
        protected Color vRdvTextColor = Color.Black;
        /// <summary>
        /// Font the text of the meeting would have
        /// </summary>
        protected Font vRdvTextFont = new Font("Times New Roman", 12);

        //Private variables
        /// <summary>
        /// Background color the headers would have
        /// </summary>
        private Color vHeaderColorBack = Color.White;
        /// <summary>
        /// Font the header would have
        /// </summary>
        private Font vHeaderFont = new Font("Times New Roman", 12);
        /// <summary>
        /// The text color the header would have
        /// </summary>
        private Color vHeaderTextColor = Color.Black;
        /// <summary>
        /// The header row
        /// </summary>
        protected DayRectangleInfo[] vHourHeader = new DayRectangleInfo[DAYS_PARTS];
        /// <summary>
        /// The list of rdv for the day
        /// </summary>
        protected List<MeetingRow> vList = new List<MeetingRow>();
        /// <summary>
        /// The size of the component. This is use for multiplying rectangle heights and widht in order to make
        /// use of the full size of the component
        /// </summary>
        protected Size vSizeOfComponent = new Size(10, 10);
        /// <summary>
        /// Day whose slots GetDate builds; MeetingList keeps only meetings starting on this
        /// calendar day, so change it before assigning the list.
        /// </summary>
        protected DateTime vDate = DateTime.Today;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Hours()
        {
            // Recalculate reads vList.Count, so the list has to exist before the call below.
            vList = new List<MeetingRow>();
            this.ListToDraw = this.Recalculate();
        }
        /// <summary>
        /// Constructor with a list of rdvs
        /// </summary>
        /// <param name="_List">The list of RDV the day has</param>
        public Hours(List<MeetingRow> _List)
        {
            // The list is used as given, not filtered or sorted as the MeetingList setter does;
            // Recalculate assumes meetings ordered by start and throws on a null list.
            vList = _List;
            this.ListToDraw = this.Recalculate();
        }

        /// <summary>
        /// Function that recalculate the whole list.
        /// This should be used once per meeting in order to provide the best result
        /// </summary>
        /// <returns>A list of rectangle to draw</returns>
        public List<DayRectangleInfo> Recalculate()
        {
            //Initialise some important variable
            int t = -COLUMN_WIDTH;
            // Body slots are added first and the header cells last, so a consumer drawing in list
            // order paints the headers over the body.
            List<DayRectangleInfo> lDrawingRectangle = new List<DayRectangleInfo>();

            #region while there is rendezvous
            // With no meetings every slot takes the plain background branch below, which spans the
            // full component width.
            if (vList.Count > 0)
            {
                // i is the next meeting in vList, u counts the meetings overlapping it, and j is
                // the half-hour slot being walked.
                int i = 0;
                int u = 0;
                int j = 0;

                // j is also moved forward inside the loop to skip the slots a meeting group has
                // already drawn.
                for (; j < DAYS_PARTS; j++)
                {
                    #region if a meeting is starting
                    // Only the meeting at i is compared, so meetings must be sorted by start time;
                    // one whose slot was already passed is never drawn.
                    if (i < vList.Count && GetIndex(vList[i].StartingDate) == j)
                    {//If there is a meeting to be drawn
                        DateTime Start = vList[i].StartingDate;
                        DateTime End = vList[i].EndingDate;
                        DayRectangleInfo ri;
                        // u counts the meetings after i that join this overlap group; the ++u
                        // below adds meeting i itself.
                        u = 0;

                        bool Interrupted = false;
                        // Walks neighbouring pairs from i; stops at the first meeting that starts
                        // after every earlier one has ended.
                        for (int count = i; count < vList.Count - 1 && !Interrupted; count++)
                        {
                            // A meeting that starts before its predecessor ends joins the group,
                            // and End grows to the latest end seen.
                            if (vList[count + 1].StartingDate < vList[count].EndingDate)
                            {//You're more optimistic
                                u += 1;

                                if (End < vList[count + 1].EndingDate)
                                { End = vList[count + 1].EndingDate; }
                            }
                            else
                            {
                                //Check if somewhere in the row there is still a meeting on..
                                int t2 = 0;
                                // The direct predecessor may have ended while an earlier, longer
                                // meeting is still running; scan back to catch that.
                                for (int count2 = count; count2 >= 0; count2--)
                                {
                                    if (vList[count2].EndingDate > vList[count + 1].StartingDate)
                                    {
                                        u += 1;
                                        t2++;
                                        if (End < vList[count + 1].EndingDate)
                                        { End = vList[count + 1].EndingDate; }

                                        break;
                                    }
                                }
                                // No earlier meeting still runs at this start, so the group ends
                                // here.
                                if (t2 == 0)
                                {
                                    Interrupted = true;
                                    break;
                                }
                            }
                        }

                        // The pre-increment counts meeting i; u = 1 means no overlap and takes the
                        // single-column branch.
                        if (++u > 1)
                        {// if number of rendezvous is greater than one
                            //Wise Choice - The only one we can do for now!
                            //Division of space in many spaces

                            for (int TransIndex = 0; TransIndex < u; TransIndex++)
                            {
                                bool WriteDone = false;
                                // Every column covers the whole group span, Start to End, so
                                // columns stay the same height and slots outside a meeting are
                                // filled with background.
                                for (int ConstIndex = GetIndex(Start); ConstIndex < GetIndex(End); ConstIndex++)
                                {
                                    ri = new DayRectangleInfo();
                                    // Each column gets an equal share of the width to the right of
                                    // the hour column. Example: width 450 and u = 2 gives (450 -
                                    // 50) / 2 = 200 px, with columns at x = 50 and x = 250.
                                    ri.Rectangle = new Rectangle(new Point(COLUMN_WIDTH + (TransIndex * ((vSizeOfComponent.Width - COLUMN_WIDTH) / u)), ConstIndex * HEADER_HEIGHT),
                                                                 new Size((vSizeOfComponent.Width - COLUMN_WIDTH) / u, HEADER_HEIGHT));

                                    // Slot lies inside meeting i's own half-open range [start
                                    // slot, end slot).
                                    if (GetIndex(vList[i].StartingDate) <= ConstIndex && GetIndex(vList[i].EndingDate) > ConstIndex)
                                    {
                                        //Time to draw baby time to draw
                                        //By all means
                                        ri.TextFont = vRdvTextFont;
                                        ri.TextColor = vRdvTextColor;
                                        ri.BackgroundColor = vFirstMeetingFadeColor;
                                        ri.BackColor2 = vSecondMeetingFadeColor;
                                        ri.InternalID = vList[i].ID;

                                        if (!WriteDone)
                                        {
                                            // With three or more columns the full title is swapped
                                            // for GetShorName's shorter form.
                                            if (u > 2)
                                            {//Too many meetings, use meeting shorter name
                                                ri.Text = GetShorName(vList[i].Title);
                                            }
                                            else
                                            {
                                                //Draw the title as well!
                                                ri.Text = vList[i].Title;
                                            }
                                            WriteDone = true;
                                            ri.Position = MeetingPosition.StartingMeeting;
                                        }
                                        else
                                        {
                                            // Compares against the group End, not meeting i's own
                                            // end, so a meeting ending before the group does gets
                                            // no EndingMeeting slot.
                                            if ((ConstIndex + 1) >= GetIndex(End))
                                            {
                                                ri.Position = MeetingPosition.EndingMeeting;
                                            }
                                            else
                                            {
                                                ri.Position = MeetingPosition.Meeting;
                                            }
                                        }
                                        ri.BorderPen = new Pen(vFirstMeetingFadeColor);
                                    }
                                    else
                                    {//Not the one (mobs will stay mobs)
                                        // The text colour comes from the meeting colour, not
                                        // vNonRdvTextColor, and the cell still keeps meeting i's
                                        // ID.
                                        ri.TextFont = vNonRdvTextFont;
                                        ri.TextColor = vRdvTextColor;
                                        ri.BackgroundColor = vNonRdvBackColor;
                                        ri.Position = MeetingPosition.OutOfMeeting;
                                        ri.InternalID = vList[i].ID;
                                    }
                                    lDrawingRectangle.Add(ri);
                                }
                                //For the next pass
                                i++;
                            }
                            // Jumps past the group; the for loop's j++ moves on to the slot at
                            // End.
                            j = (GetIndex(End) - 1);
                        }
                        else
                        {//Or just use the normal single style
                            // One meeting with no overlap takes one full-width column.
                            int ConstIndex = GetIndex(vList[i].StartingDate);
                            bool WriteDone = false;

                            // A meeting whose end is in the same slot as its start draws no cells.
                            for (; ConstIndex < GetIndex(vList[i].EndingDate); ConstIndex++)
                            {
                                ri = new DayRectangleInfo();
                                ri.TextFont = vRdvTextFont;
                                ri.TextColor = vRdvTextColor;
                                ri.BackgroundColor = vFirstMeetingFadeColor;
                                ri.BackColor2 = vSecondMeetingFadeColor;
                                // The row fills the width right of the hour column.
                                ri.Rectangle = new Rectangle(new Point(COLUMN_WIDTH, ConstIndex * HEADER_HEIGHT),
                                                                 new Size(vSizeOfComponent.Width - COLUMN_WIDTH, HEADER_HEIGHT));
                                ri.InternalID = vList[i].ID;

                                if (!WriteDone)
                                {
                                    //Time to draw the title
                                    ri.Text = vList[i].Title;
                                    ri.Position = MeetingPosition.StartingMeeting;
                                    WriteDone = true;
                                }
                                else
                                {
                                    if ((ConstIndex + 1) >= GetIndex(vList[i].EndingDate))
                                    {
                                        ri.Position = MeetingPosition.EndingMeeting;
                                    }
                                    else
                                    {
                                        ri.Position = MeetingPosition.Meeting;
                                    }
                                }
                                ri.BorderPen = new Pen(vFirstMeetingFadeColor);

                                lDrawingRectangle.Add(ri);
                            }
                            // ConstIndex now holds the end slot; after the loop's j++ the walk
                            // resumes there.
                            j = (ConstIndex - 1);
                            i++;
                        }
                    }
                    #endregion
                    #region If no meeting is starting
                    else
                    {//No meeting is starting a this hour
                        // A free slot when no meeting starts here; it spans the full width to the
                        // right of the hour column.
                        DayRectangleInfo ri = new DayRectangleInfo();
                        ri.BackgroundColor = vNonRdvBackColor;
                        ri.TextColor = vNonRdvTextColor;
                        ri.TextFont = vNonRdvTextFont;
                        ri.Text = "";
                        ri.Position = MeetingPosition.OutOfMeeting;

                        ri.Rectangle = new Rectangle(new Point(COLUMN_WIDTH, j * HEADER_HEIGHT), new Size(vSizeOfComponent.Width - COLUMN_WIDTH,
                                                                                             HEADER_HEIGHT));

                        lDrawingRectangle.Add(ri);
                    }
                    #endregion
                }
            }
            #endregion
            #region If there is no rendezvous
            else
            {
                //No meetings to show
                //then just set the background color of the parts
                for (int j = 0; j < DAYS_PARTS; j++)
                {
                    DayRectangleInfo ri = new DayRectangleInfo();
                    ri.BackgroundColor = vNonRdvBackColor;
                    ri.TextColor = vNonRdvTextColor;
                    ri.TextFont = vNonRdvTextFont;
                    ri.Position = MeetingPosition.OutOfMeeting;

                    // t is -COLUMN_WIDTH, so with no meetings each slot starts at x = 0 and covers
                    // the header column too.
                    ri.Rectangle = new Rectangle(new Point(t + COLUMN_WIDTH, j * HEADER_HEIGHT), new Size(vSizeOfComponent.Width,
                                                                                         HEADER_HEIGHT));

                    lDrawingRectangle.Add(ri);
                }
            }
            #endregion

            #region Setting headers
            // The header array itself is appended, so later header changes in SetHeaders show up
            // in these same objects.
            lDrawingRectangle.AddRange(SetHeaders());
            #endregion

            //Return the value
            this.ListToDraw = lDrawingRectangle;
            return lDrawingRectangle;
        }
        /// <summary>
        /// Get the position of the text that should be in the middle
        /// Graphics g need to be placed on the component
        /// Rectangle need to be on the surface to be draw on
        /// </summary>
        /// <param name="_ri">the rectangle info</param>
        /// <param name="_g">Extracted graphic of the component</param>
        /// <returns>The coordinates of the rendezvous</returns>
        public Point GetMiddlePosition(DayRectangleInfo _ri, Graphics _g)
        {
            // Centres the text in the rectangle. Example: a rectangle 200 x 25 at (50, 100) with
            // text measuring 60 x 15 gives (50 + 70, 100 + 5) = (120, 105).
            SizeF NewSize = _g.MeasureString(_ri.Text, _ri.TextFont);
            NewSize.Width = (_ri.Rectangle.Width / 2) - (NewSize.Width / 2);
            NewSize.Height = (_ri.Rectangle.Height / 2) - (NewSize.Height / 2);
            return new Point((int)NewSize.Width + _ri.Rectangle.X, (int)NewSize.Height + _ri.Rectangle.Y);
        }
        /// <summary>
        /// Get the date that the index would be.
        /// Default is every 30 minutes
        /// </summary>
        /// <param name="_index">The index</param>
        /// <returns>The date that index would be</returns>
        public DateTime GetDate(int _index)
        {
            // Minutes per slot: 1440 / 48 = 30.
            int t = ((24 * 60) / DAYS_PARTS);
            int t1 = _index * t;

            //Get Hour
            int t2 = t1 / 60;
            //Get minutes
            t1 %= 60;
            //The end of the day wraps to midnight
            if (t2 == 24)
            { t2 = 0; }

            // Only the hour and minute come from the index; year, month and day come from
            // DateToDisplay.
            return new DateTime(vDate.Year,
                                vDate.Month,
                                vDate.Day,
                                t2,//hour
                                t1,//minute                    
                                0);
        }

        /// <summary>
        /// Function that gets the headers going
        /// The hours column
        /// </summary>
        /// <returns>A vector of headers</returns>
        protected DayRectangleInfo[] SetHeaders()
        {

            string Header = "";
            string h, m;
            int i = 0;

            // Kept for the Columns property; the headers do not use it.
            vColumns = GetColumnsNumber();

            //Setting header text
            for (; i < vHourHeader.Length; i++)
            {
                // Two labels per hour: index 19 gives hour 9 and minute 30, so the label reads
                // "09h30".
                int t = i / 2;
                int t1 = i % 2;
                h = "" + t;
                m = "" + (t1 * 30);

                if (t < 10)
                { h = "0" + (t); }
                if (t1 == 0)
                { m = "00"; }
                Header = h + "h" + m;

                // Always true while the array keeps DAYS_PARTS entries.
                if (i < DAYS_PARTS)
                {
                    // Cells are created once and then updated in place, so references held by
                    // callers stay current.
                    if (vHourHeader[i] == null)
                    { vHourHeader[i] = new DayRectangleInfo(); }
                    vHourHeader[i].Text = Header + "";
                    vHourHeader[i].TextFont = HeaderTextFont;
                    vHourHeader[i].TextColor = HeaderTextColor;
                    // This overrides the HeaderTextFont value set two lines above; both read the
                    // same field.
                    vHourHeader[i].TextFont = vHeaderFont;
                    vHourHeader[i].BackgroundColor = vHeaderColorBack;
                    vHourHeader[i].Rectangle = new Rectangle(new Point(0, i * HEADER_HEIGHT), new Size(COLUMN_WIDTH, HEADER_HEIGHT));
                }
            }
            return vHourHeader;
        }

        /// <summary>
        /// Function that get the index by getting the date.
        /// Every Index is 30 minutes
        /// </summary>
        /// <param name="_dt">The date</param>
        /// <returns>The index</returns>
        protected int GetIndex(DateTime _dt)
        {
            // (25 * 60) / 49 = 1500 / 49 = 30 in integer division, so the minute part becomes
            // Minute / 30: 0 for minutes 0–29, 1 for 30–59.
            int t = ((25 * 60) / (DAYS_PARTS + 1));
            // Two slots per hour, so 09:45 maps to 18 + 1 = 19.
            int t1 = _dt.Hour * 2;

            t1 += _dt.Minute / t;

            return t1;
        }

        /// <summary>
        /// Function that graps the amount of column should be in the list
        /// </summary>
        /// <returns>The number of column that should be in the list</returns>
        protected int GetColumnsNumber()
        {
            int c = 1;

            // Counts neighbouring pairs that touch or overlap, with closed range ends; a meeting
            // ending exactly when the next starts still counts.
            for (int i = 0; i < vList.Count - 1; i++)
            {
                if ((vList[i].StartingDate <= vList[i + 1].StartingDate &&
                    vList[i].EndingDate >= vList[i + 1].StartingDate) ||
                    (vList[i].StartingDate <= vList[i + 1].EndingDate &&
                    vList[i].EndingDate >= vList[i + 1].EndingDate))
                {
                    c++;
                }
            }

            return c;
        }

        /// <summary>
        /// Get the index associated with the date
        /// Get per 15 minutes
        /// </summary>
        /// <param name="_Hour">The hour we want the index</param>
        /// <returns>The index of the hour</returns>
        protected int IndexOf(DateTime _Hour)
        {
            // Quarter-hour index: 09:45 gives 36 + 3 = 39.
            int h = _Hour.Hour;
            int m = _Hour.Minute;
            return (h * 4) + (m / 15);
        }

        /// <summary>
        /// Function that give a short name of the name specified
        /// </summary>
        /// <param name="_Name">Name where short name is wanted</param>
        /// <returns>A short name</returns>
        protected string GetShorName(String _Name)
        {
            string[] names = new string[] { "", "" };
            names = _Name.Split(' ');
            string s = "";
            string ss;

            // A second word shorter than 11 characters is returned as is; otherwise the result is
            // the first letter of each word in upper case.
            if (names.Length > 1 && names[1].Length < 11)
            { return names[1]; }
            foreach (string n in names)
            {
                // Split on ' ' gives empty entries for repeated or trailing spaces, and ss[0]
                // would throw on those.
                if (n.Length == 0)
                { continue; }
                ss = n.ToUpper();
                s += ss[0];
            }
            return s;
        }

        //Properties
        #region Properties
        /// <summary>
        ///The height of the calendar
        /// </summary>
        public int Height
        {
            get
            {
                // Full height of the day: 48 slots × 25 = 1200 px.
                return this.vHourHeader.Length * HEADER_HEIGHT;
            }
        }
        /// <summary>
        /// The height a header should be
        /// </summary>
        public int HeaderHeight
        { get { return HEADER_HEIGHT; } }
        /// <summary>
        /// The list of meeting to be draw
        /// </summary>
        public List<MeetingRow> MeetingList
        {
            get { return vList; }
            set
            {
                // A null value is ignored and the current list stays.
                if (value != null)
                {
                    List<MeetingRow> NewList = new List<MeetingRow>();
                    foreach (MeetingRow m in value)
                    {
                        // Meetings starting on another day are dropped; DateToDisplay must be set
                        // before the list for the filter to use the right day.
                        if (m.StartingDate.Year == vDate.Year &&
                            m.StartingDate.Month == vDate.Month &&
                            m.StartingDate.Day == vDate.Day)
                        {
                            NewList.Add(m);
                        }
                    }
                    // Recalculate depends on start-time order.
                    Utils.Misc.Sort.BubbleSort<MeetingRow>(NewList);
                    vList = NewList;
                    // Recalculate also stores the result in ListToDraw.
                    this.Recalculate();
                }
            }
        }
        /// <summary>
        /// The size of the calendar
        /// </summary>
        public Size SizeOfComponent
        {
            get { return vSizeOfComponent; }
            // Does not recalculate; call Recalculate after resizing to get new rectangles.
            set { vSizeOfComponent = value; }
        }
        /// <summary>
        /// The day the calendar should be show
        /// </summary>
        public DateTime DateToDisplay
        {
            get { return vDate; }
            // Does not refilter the current meeting list or recalculate.
            set { vDate = value; }
        }

        //read-only
        /// <summary>
        /// The length of the list of rectangle to draw
        /// </summary>
        public int Length { get { return DAYS_PARTS * GetColumnsNumber(); } }
        /// <summary>
        /// List of rectangle to draw
        /// </summary>
        public List<DayRectangleInfo> ListToDraw
        {
            get { return vListToDraw; }
            protected set { vListToDraw = value; }
        }
        /// <summary>
        /// The number of hour parts (the list length)
        /// </summary>
        public int DayParts
        { get { return DAYS_PARTS; } }
        /// <summary>
        /// The list of rectangle to draw the header
        /// </summary>
        public DayRectangleInfo[] Header
        { get { return vHourHeader; } }
        /// <summary>
        /// The list of rdv
        /// </summary>
        public List<MeetingRow> Hour
        { get { return vList; } }
        /// <summary>
        /// The width of the Header
        /// </summary>
        public int HeaderWidth
        { get { return COLUMN_WIDTH; } }
        /// <summary>
        /// The number of columns the calendar currently have
        /// </summary>
        public int Columns
        { get { return vColumns; } }
        /// <summary>
        /// The back color for non rdv-ed moments
        /// </summary>
        public Color NonMeetingBackColor
        {
            get { return vNonRdvBackColor; }
            set
            {
                vNonRdvBackColor = value;
                this.Recalculate();
            }
        }
        /// <summary>
        /// The first colro of the fade for meetings
        /// </summary>
        public Color FirstMeetingFadeColor
        {
            get { return vFirstMeetingFadeColor; }
            set
            {
                vFirstMeetingFadeColor = value;
                this.Recalculate();
            }
        }
        /// <summary>
        /// The second color of the fade for meetings
        /// </summary>
        public Color SecondMeetingBackcolor
        {
            get { return vSecondMeetingFadeColor; }
            set
            {
                vSecondMeetingFadeColor = value;
                this.Recalculate();
            }
        }
        /// <summary>
        /// The text color for meetings
        /// </summary>
        public Color RdvTextColor
        {
            get { return vRdvTextColor; }
            set
            {
                vRdvTextColor = value;
                this.Recalculate();
            }
        }
        /// <summary>
        /// The text Font for meetings
        /// </summary>
        public Font RdvTextFont
        {
            get { return vRdvTextFont; }
            set
            {
                vRdvTextFont = value;
                this.Recalculate();
            }
        }
        /// <summary>
        ///  The background color of the headers
        /// </summary>
        public Color HeaderBackgroundColor
        {
            get { return vHeaderColorBack; }
            set
            {
                vHeaderColorBack = value;
                // Header cells are updated in place; the body does not need recalculating.
                SetHeaders();
            }
        }
        /// <summary>
        /// The text font of the headers
        /// </summary>
        public Font HeaderTextFont
        {
            get { return vHeaderFont; }
            set
            {
                vHeaderFont = value;
                SetHeaders();
            }
        }
        /// <summary>
        /// The text color of the headers
        /// </summary>
        public Color HeaderTextColor
        {
            get { return vHeaderTextColor; }
            set
            {
                vHeaderTextColor = value;
                SetHeaders();
            }
        }
        #endregion
    }
}
