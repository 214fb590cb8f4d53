using System;
using System.Collections.Generic;
using System.Drawing;
using Components.Agenda.Management.StructsEnums;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Components.Agenda.Management
{
    /// <summary>
    /// Lays out one day as 48 half-hour rows, each HEADER_HEIGHT pixels high, to the right of a
    /// COLUMN_WIDTH-wide hour column. The result is a list of DayRectangleInfo that a painter walks
    /// in order.
    /// </summary>
    public class Hours
    {
        public const int COLUMN_WIDTH = 50;
        public const int HEADER_HEIGHT = 25;
        /// <summary>
        /// 48 parts of 30 minutes cover 24 hours. Slot i starts at i * 30 minutes, so slot 19 is
        /// 09h30.
        /// </summary>
        public const int DAYS_PARTS = 48;
        
        /// <summary>
        /// Récupère le nombre de colonnes nécessaires au dessin des Hours
        /// </summary>
        protected int vColumns;

        /// <summary>
        /// Date à montrer
        /// </summary>
        protected System.DateTime vDate;

        /// <summary>
        /// Récupère la liste des DayRectangleInfo à tracer
        /// </summary>
        protected List<DayRectangleInfo> vListToDraw;

        /// <summary>
        /// Couleurs de dessin pour les MeetingRow
        /// </summary>
        protected Color vNonRdvBackColor = Color.White;
        protected Color vNonRdvTextColor = Color.Black;
        protected Font vNonRdvTextFont = new Font("Times New Roman", 12);
        protected Color vFirstMeetingFadeColor = SystemColors.ActiveCaption;
        protected Color vSecondMeetingFadeColor = SystemColors.ActiveBorder;
        protected Color vRdvTextColor = Color.Black;
        protected Font vRdvTextFont = new Font("Times New Roman", 12);

        protected Color vHeaderColorBack = Color.White;
        protected Font vHeaderFont = new Font("Times New Roman", 12);
        protected Color vHeaderTextColor = Color.Black;

        /// <summary>
        /// One header cell per slot. The cells are kept between calls, so a pen or font set on a
        /// cell survives later recalculations.
        /// </summary>
        protected DayRectangleInfo[] vHourHeader = new DayRectangleInfo[DAYS_PARTS];
        protected List<MeetingRow> vList = new List<MeetingRow>();
        protected Size vSizeOfComponent = new Size(10, 10);

        /// <summary>
        /// Initialise une nouvelle instance de la classe Hours
        /// </summary>
        public Hours()
        {
            vList = new List<MeetingRow>();
            // Recalculate also fills vListToDraw, so this assignment stores the same list again.
            ListToDraw = Recalculate();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe Hours
        /// </summary>
        /// <param name="_List">Liste des rendez-vous à dessiner</param>
        public Hours(List<MeetingRow> _List)
        {
            // The list is kept as given. Unlike MeetingList, no filter on DateToDisplay and no
            // sort is applied here.
            vList = _List;
            ListToDraw = Recalculate();
        }

        /// <summary>
        /// Permet d'actualiser la liste des DayRectangleInfo à dessiner en fonction de MeetingList et des différentes propriétés
        /// </summary>
        /// <returns>La liste des DayRectangleInfo à tracer</returns>
        public List<DayRectangleInfo> Recalculate()
        {
            // Only used when the list is empty. There x + COLUMN_WIDTH gives 0, so the blank rows
            // start at the left edge.
            int x = 0 - COLUMN_WIDTH;
            List<DayRectangleInfo> Result = new List<DayRectangleInfo>();

            // Walks the 48 slots once. A meeting is picked up only when i reaches the slot of
            // vList[index].StartDate, so the list must be ordered by start for later meetings to
            // be reached. A meeting whose start slot has already been passed is never drawn.
            if (vList.Count > 0)
            {
                int index = 0;

                int j = 0;
                for (int i = 0; i < DAYS_PARTS; i++)
                {
                    if (index < vList.Count)
                    {
                        // Chains the meetings that overlap the current one. j counts the
                        // followers, and EndDate grows to the latest end in the group.
                        if (GetIndex(vList[index].StartDate) == i)
                        {
                            /*******DEBUT ALGO RECOVERY*********/
                            #region Algorithme de récupération de la profondeur de la colonne
                            DateTime StartDate = vList[index].StartDate;
                            DateTime EndDate = vList[index].EndDate;
                            j = 0;

                            bool interrupt = false;
                            // A follower joins if it starts before the previous meeting ends, or
                            // else before any earlier meeting in the group ends. The first
                            // follower that overlaps none of them stops the chain.
                            for (int h = index; (h < vList.Count - 1 && !interrupt); h++)
                            {
                                if (vList[h + 1].StartDate < vList[h].EndDate)
                                {
                                    j++;
                                    if (EndDate < vList[h + 1].EndDate)
                                    {
                                        EndDate = vList[h + 1].EndDate;
                                    }
                                }
                                else
                                {
                                    // earlierOverlaps stays 0 when no earlier meeting reaches this
                                    // start, and that ends the group.
                                    int earlierOverlaps = 0;
                                    for (int k = h; k >= 0; k--)
                                    {
                                        if (vList[k].EndDate > vList[h + 1].StartDate)
                                        {
                                            j++; earlierOverlaps++;
                                            if (EndDate < vList[h + 1].EndDate)
                                            {
                                                EndDate = vList[h + 1].EndDate;
                                            }
                                            break;
                                        }
                                    }
                                    if (earlierOverlaps == 0) { interrupt = true; break; }
                                }
                            }
                            #endregion
                            /*******FIN ALGO RECOVERY*********/
                            if (++j > 1)
                            {
                                //EXTRACTION DES LIGNES
                                for (int k = 0; k < j; k++)
                                {
                                    // Column k shows the meeting at index, which moves on by one
                                    // per column. Each column spans every slot of the whole group;
                                    // slots outside that meeting's own span get the out-of-meeting
                                    // style, so the columns line up.
                                    bool bool_text = false;
                                    // The end slot is exclusive and minutes are truncated. A group
                                    // ending at 10h15 fills slots up to 19 (09h30) only.
                                    for (int l = GetIndex(StartDate); l < GetIndex(EndDate); l++)
                                    {
                                        DayRectangleInfo tr = new DayRectangleInfo();
                                        // Columns share the width right of the hour column. With a
                                        // width of 650 and j = 3, each column is (650 - 50) / 3 =
                                        // 200 pixels, and column 1 starts at x = 250.
                                        tr.Rectangle = new Rectangle(new Point(COLUMN_WIDTH + k * ((vSizeOfComponent.Width - COLUMN_WIDTH) / j), l * HEADER_HEIGHT), new Size((vSizeOfComponent.Width - COLUMN_WIDTH) / j, HEADER_HEIGHT));
                                        if (GetIndex(vList[index].StartDate) <= l && GetIndex(vList[index].EndDate) > l)
                                        {
                                            tr.TextFont = vRdvTextFont;
                                            tr.TextColor = vRdvTextColor;
                                            tr.BackColor = vFirstMeetingFadeColor;
                                            tr.BackColor2 = vSecondMeetingFadeColor;
                                            tr.IDMeeting = vList[index].IDMeeting;
                                            if (!bool_text)
                                            {
                                                // With more than two columns the title is shortened
                                                // to fit.
                                                if (j > 2)
                                                {
                                                    tr.Text = GetShorName(vList[index].Title);
                                                }
                                                else
                                                {
                                                    tr.Text = vList[index].Title;
                                                }
                                                bool_text = true;
                                                tr.Position = MeetingPosition.StartingMeeting;
                                            }
                                            else
                                            {
                                                // The ending test uses the group's EndDate, so only
                                                // a meeting lasting to the group's end gets
                                                // EndingMeeting.
                                                if (l + 1 >= GetIndex(EndDate))
                                                {
                                                    tr.Position = MeetingPosition.EndingMeeting;
                                                }
                                                else
                                                {
                                                    tr.Position = MeetingPosition.Meeting;
                                                }
                                            }
                                            tr.BorderPen = new Pen(vFirstMeetingFadeColor);
                                        }
                                        else
                                        {
                                            tr.TextFont = vNonRdvTextFont;
                                            tr.TextColor = vRdvTextColor;
                                            tr.BackColor = vNonRdvBackColor;
                                            tr.Position = MeetingPosition.OutOfMeeting;
                                        }
                                        Result.Add(tr);
                                    }//fin de for l
                                    // One meeting per column. After the loop, index points past
                                    // the whole group.
                                    ++index;
                                }//fin de k
                                //fin pour l'extraction des lignes
                                i = GetIndex(EndDate) - 1;
                                // i was set to the group's last slot, so the for increment resumes
                                // at the first slot after the group without adding a blank row.
                                continue;
                            }
                            else
                            {
                                // Single meeting: one full-width row per slot, from its start slot
                                // up to, but not including, its end slot.
                                int slot = GetIndex(vList[index].StartDate);
                                bool init_meeting = false;
                                while (slot < GetIndex(vList[index].EndDate))
                                {
                                    #region rdv simple dans la demi heure
                                    // calcul de variable locales
                                    DayRectangleInfo tr = new DayRectangleInfo();

                                    tr.TextFont = vRdvTextFont;
                                    tr.TextColor = vRdvTextColor;
                                    tr.BackColor = vFirstMeetingFadeColor;
                                    tr.BackColor2 = vSecondMeetingFadeColor;
                                    tr.Rectangle = new Rectangle(new Point(COLUMN_WIDTH, slot * HEADER_HEIGHT), new Size(vSizeOfComponent.Width - COLUMN_WIDTH, HEADER_HEIGHT));
                                    tr.IDMeeting = vList[index].IDMeeting;
                                    // The first row carries the title and StartingMeeting. Later
                                    // rows are Meeting and the last one is EndingMeeting; a
                                    // one-slot meeting only gets StartingMeeting.
                                    if (!init_meeting)
                                    {
                                        tr.Text = vList[index].Title;
                                        tr.Position = MeetingPosition.StartingMeeting;
                                        init_meeting = true;
                                    }
                                    else
                                    {
                                        if (slot + 1 >= GetIndex(vList[index].EndDate))
                                        {
                                            tr.Position = MeetingPosition.EndingMeeting;
                                        }
                                        else
                                        {
                                            tr.Position = MeetingPosition.Meeting;
                                        }
                                    }
                                    tr.BorderPen = new Pen(vFirstMeetingFadeColor);
                                    Result.Add(tr);
                                    #endregion
                                    slot++;
                                }
                                // When start and end fall in the same slot (for example 09h00 to
                                // 09h15), no row is emitted. i then returns to that slot, so it is
                                // checked again for the next meeting or filled blank.
                                i = slot - 1;
                                index++;
                                continue;
                            }
                        }
                    }
                    // dessine un rectangle blanc sans mettre déjà du texte dedans
                    DayRectangleInfo rd = new DayRectangleInfo();
                    rd.BackColor = vNonRdvBackColor;
                    rd.TextColor = vNonRdvTextColor;
                    rd.TextFont = vNonRdvTextFont;
                    rd.Text = "";
                    rd.Position = MeetingPosition.OutOfMeeting;
                    rd.Rectangle = new Rectangle(new Point(COLUMN_WIDTH, i * HEADER_HEIGHT), new Size(vSizeOfComponent.Width - COLUMN_WIDTH, HEADER_HEIGHT));
                    Result.Add(rd);
                }
            }
            else
            {
                for (int i = 0; i < DAYS_PARTS; i++)
                {
                    DayRectangleInfo rd = new DayRectangleInfo();
                    rd.BackColor = vNonRdvBackColor;
                    rd.TextColor = vNonRdvTextColor;
                    rd.TextFont = vNonRdvTextFont;
                    rd.Position = MeetingPosition.OutOfMeeting;
                    rd.Rectangle = new Rectangle(new Point(x + COLUMN_WIDTH, i * HEADER_HEIGHT), new Size(vSizeOfComponent.Width, HEADER_HEIGHT));
                    Result.Add(rd);
                }
            }
            // Headers go last, so a painter walking the list in order draws the hour labels over
            // the rows.
            Result.AddRange(SetHeaders());

            vListToDraw = Result;
            return Result;
        }

        /// <summary>
        /// Récupère la position milieu où dessiner la _ri
        /// </summary>
        /// <param name="_ri">Le Rectangle info</param>
        /// <param name="_g">L'objet Graphics</param>
        /// <returns>La position</returns>
        public Point GetMiddlePosition(DayRectangleInfo _ri, Graphics _g)
        {
            // Centers the text. For a 200 x 25 rectangle and text measuring 80 x 15, the offset is
            // (60, 5) from the rectangle's corner.
            SizeF StringSize = _g.MeasureString(_ri.Text, _ri.TextFont);
            StringSize.Width = _ri.Rectangle.Width / 2 - StringSize.Width / 2;
            StringSize.Height = _ri.Rectangle.Height / 2 - StringSize.Height / 2;
            return new Point((int)StringSize.Width + _ri.Rectangle.X, (int)StringSize.Height + _ri.Rectangle.Y);
        }

        /// <summary>
        /// Récupère la date de départ d'une demi-heure de temps
        /// </summary>
        /// <param name="_index">Index demandé par l'utilisateur (à partir de 0)</param>
        /// <returns>La date demandée</returns>
        public DateTime GetDate(int _index)
        {
            // Slot to time: index 19 gives 570 minutes, which is 09h30. Index 48 wraps to 00h00 of
            // the same date, not the next day.
            int minprdh = 30;
            int minutecalc = _index * minprdh;
            int hourcalc = minutecalc / 60;
            minutecalc %= 60;
            if (hourcalc == 24)
                hourcalc = 0;
            return new DateTime(vDate.Year, vDate.Month, vDate.Day, hourcalc, minutecalc, 0);
        }

        /// <summary>
        /// Récupère les headers
        /// </summary>
        /// <returns></returns>
        protected DayRectangleInfo[] SetHeaders()
        {
            string Result = "";
            GetColumnsNumber();

            // Labels are zero-padded hours, then "h", then the minutes. Slot 0 is "00h00" and slot
            // 19 is "09h30".
            for (int i = 0; i < vHourHeader.Length; i++)
            {
                int hours = i / 2;
                string shours = hours + "";
                int minutes = ((i % 2) * 30);
                string sminutes = minutes + "";
                if (hours < 10)
                    shours = "0" + hours;
                if (minutes == 0)
                    sminutes = "00";
                Result = shours + "h" + sminutes;

                if (i < DAYS_PARTS)
                {
                    // Missing cells are created, and a missing pen or font gets a default. Text
                    // and rectangle are rewritten on every call.
                    if (vHourHeader[i] == null)
                        vHourHeader[i] = new DayRectangleInfo();

                    vHourHeader[i].Text = Result;

                    if (vHourHeader[i].BorderPen == null)
                        vHourHeader[i].BorderPen = new Pen(Color.Black);

                    if (vHourHeader[i].TextFont == null)
                        vHourHeader[i].TextFont = new Font("Times New Roman", 12);

                    vHourHeader[i].Rectangle = new Rectangle(new Point(0, i * HEADER_HEIGHT), new Size(COLUMN_WIDTH, HEADER_HEIGHT));
                }
            }//fin de for

            return vHourHeader;
        }

        /// <summary>
        /// Récupère l'index de la DTP selon la valeur du DateTime
        /// </summary>
        /// <param name="_dt"></param>
        /// <returns></returns>
        protected int GetIndex(DateTime _dt)
        {
            int minprdh = 30;
            // Time to slot, truncated to the half hour: 09h45 and 09h59 both give 19. The date
            // part is ignored.
            int index = _dt.Hour * 2;
            index += _dt.Minute / minprdh;
            return index;
        }

        /// <summary>
        /// Récupère le nombre de colonnes à tracer
        /// </summary>
        /// <returns></returns>
        protected int GetColumnsNumber()
        {
            // One column, plus one for each adjacent pair that overlaps or touches. Bounds are
            // inclusive, so a meeting ending at 10h00 and the next one starting at 10h00 still
            // count.
            int Result = 1;
            for (int i = 0; i < vList.Count - 1; i++)
            {
                if ((vList[i].StartDate <= vList[i + 1].StartDate
                    && vList[i].EndDate >= vList[i + 1].StartDate)
                    || (vList[i].StartDate <= vList[i + 1].EndDate
                    && vList[i].EndDate >= vList[i + 1].EndDate))
                {
                    Result++;
                }
            }

            return Result;
        }

        /// <summary>
        /// Fonction interne d'utilisation
        /// </summary>
        /// <param name="_Hour"></param>
        /// <returns></returns>
        protected int IndexOf(DateTime _Hour)
        {
            int hour = _Hour.Hour;
            int minute = _Hour.Minute;

            // Quarter-hour index, unlike GetIndex: 09h45 gives 39.
            return (hour * 4) + (minute / 15);
        }

        /// <summary>
        /// Récupère le nom raccourci d'un rendez-vous selon les normes énumérées dans le document rendu et joint au projet
        /// </summary>
        /// <param name="_Name">Nom du rendez-vous</param>
        /// <returns>Le nom raccourci</returns>
        protected string GetShorName(string _Name)
        {
            // Returns the second word when it is shorter than 11 characters. Otherwise it returns
            // the first letter of each word, upper-cased, so "Point administration départementale"
            // gives "PAD".
            // A one-word title has no second word; repeated spaces give no empty word.
            string[] arr = { "", "" };
            arr = _Name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string Result = "";
            if (arr.Length > 1 && arr[1].Length < 11)
                return arr[1];
            foreach (string s in arr)
            {
                Result += s.ToUpper()[0];
            }
            return Result;
        }

        #region Propriétés
        /// <summary>
        /// Récupère la hauteur totale nécessaire pour tracer l'ensemble des RDV
        /// </summary>
        public int Height
        {
            get
            {
                // 48 rows of 25 pixels, so 1200.
                return vHourHeader.Length * HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// Récupère la hauteur de la ligne
        /// </summary>
        public int HeaderHeight
        {
            get
            {
                return Hours.HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// Récupère ou définit la liste des MeetingsRow
        /// </summary>
        public List<MeetingRow> MeetingList
        {
            get
            {
                return vList;
            }
            set
            {
                // A null value is ignored and the current list is kept.
                if (value != null)
                {
                    List<MeetingRow> dayMeetings = new List<MeetingRow>();
                    // On choisit dans la liste value tous les rendez-vous du vDate.Day
                    foreach (MeetingRow mr in value)
                    {
                        // Only meetings that start on the day of vDate are kept, so DateToDisplay
                        // must be set first. Changing the date later neither refilters nor
                        // recalculates.
                        if (mr.StartDate.Year == vDate.Year
                            && mr.StartDate.Month == vDate.Month
                            && mr.StartDate.Day == vDate.Day)
                        {
                            dayMeetings.Add(mr);
                        }
                    }
                    Utils.Misc.Sort.BubbleSort<MeetingRow>(dayMeetings);
                    vList = dayMeetings;
                    // The result also lands in ListToDraw through vListToDraw.
                    Recalculate();
                }
            }
        }

        /// <summary>
        /// Récupère ou définit la taille du composant auquel on veut attacher les hours
        /// </summary>
        public Size SizeOfComponent
        {
            get { return vSizeOfComponent; }
            // Does not recalculate; the new width is read at the next Recalculate.
            set { vSizeOfComponent = value; }
        }

        /// <summary>
        /// Récupère ou définit la date des hours
        /// </summary>
        public DateTime DateToDisplay
        {
            get { return vDate; }
            set { vDate = value; }
        }

        /// <summary>
        /// Récupère le total du tracé (pour les scrolls)
        /// </summary>
        public int Length
        {
            get
            {
                // Scroll length grows by 48 for each column counted by GetColumnsNumber.
                return DAYS_PARTS * GetColumnsNumber();
            }
        }

        /// <summary>
        /// Récupère ou définit la liste des DayRectangleInfo à tracer
        /// </summary>
        public List<DayRectangleInfo> ListToDraw
        {
            get
            {
                return vListToDraw;
            }

            protected set
            {
                vListToDraw = value;
            }
        }

        /// <summary>
        /// Récupère le nombre de parties dans la journée
        /// </summary>
        public int DayParts
        {
            get
            {
                return DAYS_PARTS;
            }
        }

        /// <summary>
        /// Récupère le tableau des DayRectaingleInfo des Hours (pour les MeetingRow)
        /// </summary>
        public DayRectangleInfo[] Header
        {
            get
            {
                return vHourHeader;
            }
        }

        /// <summary>
        /// Récupère la liste des MeetingRow
        /// </summary>
        public List<MeetingRow> Hour
        {
            get { return this.vList; }
        }

        /// <summary>
        /// Récupère la largeur utilisée pour afficher les headers
        /// </summary>
        public int HeaderWidth
        {
            get
            {
                return COLUMN_WIDTH;
            }
        }

        /// <summary>
        /// Récupère le nombre de colonnes
        /// </summary>
        public int Columns
        {
            get
            {
                return vColumns;
            }
        }

        /// <summary>
        /// Récupère ou définit la couleur à utiliser lors du fond d'une demi-heure non attribuée à un rendez-vous
        /// </summary>
        public Color NonMeetingBackColor
        {
            get
            {
                return vNonRdvBackColor;
            }
            set
            {
                vNonRdvBackColor = value;
                // Each style setter rebuilds the whole layout, so the change shows in ListToDraw
                // at once.
                Recalculate();
            }
        }

        /// <summary>
        /// Récupère ou définit la couleur de fondue des rendez-vous
        /// </summary>
        public Color FirstMeetingFadeColor
        {
            get
            {
                return vFirstMeetingFadeColor;
            }
            set
            {
                vFirstMeetingFadeColor = value;
                Recalculate();
            }
        }

        /// <summary>
        /// Récupère ou définit la couleur de fondue des rendez-vous
        /// </summary>
        public Color SecondMeetingBackcolor
        {
            get
            {
                return vSecondMeetingFadeColor;
            }
            set
            {
                vSecondMeetingFadeColor = value;
                Recalculate();
            }
        }

        /// <summary>
        /// Récupère ou définit  la couleur du texte de rendez-vous
        /// </summary>
        public Color RdvTextColor
        {
            get
            {
                return vRdvTextColor;
            }
            set
            {
                vRdvTextColor = value;
                Recalculate();
            }
        }

        /// <summary>
        /// Récupère ou définit  la police d'écriture au sein des rendez-vous
        /// </summary>
        public Font RdvTextFont
        {
            get
            {
                return vRdvTextFont;
            }
            set
            {
                vRdvTextFont = value;
                Recalculate();
            }
        }
        #endregion
    }
}
