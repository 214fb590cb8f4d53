/*
 * Lets the user pick a time of day by clicking grid cells, with a bold label at the top showing
 * the current choice. The hour box holds 24 cells in two rows of twelve. The minute box holds 2,
 * 4, 12 or 60 cells, depending on MinutesSelection. Recalculate builds every cell's rectangle,
 * text and font from the picture box sizes, and it has to run before any drawing. Paint handlers
 * draw from the cell arrays, and resize handlers recalculate and then redraw. A click parses the
 * cell's text into the hour or minute of vSelectedHour and rewrites the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Components.Agenda.Management;

namespace Components.Agenda.GUI
{
    /// <summary>
    /// Summary description for HourSelector.
    /// </summary>
    public class HourSelector : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.PictureBox pb_Hour;
        private System.Windows.Forms.PictureBox pb_Minute;
        private System.Windows.Forms.Panel pnl_General;
        private System.Windows.Forms.Label lbl_SelectedHour;

        #region Private Attribute

        // Contains all the hour.
        protected HourSelectorRectangleInfo[] vHour = new HourSelectorRectangleInfo[24];        
        // Contains evryting in minute.
        protected HourSelectorRectangleInfo[] vMinutes = new HourSelectorRectangleInfo[60];

        // The default number.
        protected MinutesSelection vMinutesSelection = MinutesSelection.Quarter;       
        // In minute  how many column do you have.
        protected int vColumns = 1;
        /// <summary>
        /// Default DateTime, so the time starts at 00:00 until SelectedHour or a click changes it.
        /// </summary>
        protected DateTime vSelectedHour = new DateTime();
        // Say if the hour is shown.
        protected bool vHourVisible = true;
        // Const
        protected const int vBorderWidth = 4;
        /// <summary>
        /// Hour box size captured in Recalculate; minute cell widths are also derived from its
        /// width.
        /// </summary>
        protected Size vHourSize;
        #endregion

        public HourSelector()
        {
            // Initialisation of the windows form.
            InitializeComponent();
            // Builds the cell rectangles first, because DrawHour reads each cell's rectangle and
            // text.
            Recalculate();
            DrawHour(pb_Hour.CreateGraphics());
        }
        #region Cycle de la vie

        // Managed by visual studio
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        // Managed by visual studio
        #region Constructeur et destr

        private void InitializeComponent()
        {
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.pb_Hour = new System.Windows.Forms.PictureBox();
            this.pb_Minute = new System.Windows.Forms.PictureBox();
            this.pnl_General = new System.Windows.Forms.Panel();
            this.lbl_SelectedHour = new System.Windows.Forms.Label();
            this.tlp_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Minute)).BeginInit();
            this.pnl_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 1;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_General.Controls.Add(this.pb_Hour, 0, 1);
            this.tlp_General.Controls.Add(this.pb_Minute, 0, 2);
            this.tlp_General.Controls.Add(this.pnl_General, 0, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 3;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));

            this.tlp_General.Size = new System.Drawing.Size(481, 286);
            this.tlp_General.TabIndex = 0;
            // 
            // pb_Hour
            // 
            this.pb_Hour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Hour.Location = new System.Drawing.Point(0, 50);
            this.pb_Hour.Margin = new System.Windows.Forms.Padding(0);
            this.pb_Hour.Name = "pb_Hour";
            this.pb_Hour.Size = new System.Drawing.Size(481, 100);
            this.pb_Hour.TabIndex = 0;
            this.pb_Hour.TabStop = false;
            this.pb_Hour.Paint += new System.Windows.Forms.PaintEventHandler(this.Hour_Paint);
            this.pb_Hour.Resize += new System.EventHandler(this.Hour_Resize);
            this.pb_Hour.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Hour_MouseClick);
            // 
            // pb_Minute
            // 
            this.pb_Minute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Minute.Location = new System.Drawing.Point(0, 150);
            this.pb_Minute.Margin = new System.Windows.Forms.Padding(0);
            this.pb_Minute.Name = "pb_Minute";
            this.pb_Minute.Size = new System.Drawing.Size(481, 136);
            this.pb_Minute.TabIndex = 1;
            this.pb_Minute.TabStop = false;
            this.pb_Minute.Paint += new System.Windows.Forms.PaintEventHandler(this.Minute_Paint);
            this.pb_Minute.Resize += new System.EventHandler(this.Minute_Resize);
            this.pb_Minute.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Minute_MouseClick);
            // 
            // pnl_General
            // 
            this.pnl_General.Controls.Add(this.lbl_SelectedHour);
            this.pnl_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_General.Location = new System.Drawing.Point(0, 0);
            this.pnl_General.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_General.Name = "pnl_General";
            this.pnl_General.Size = new System.Drawing.Size(481, 50);
            this.pnl_General.TabIndex = 2;
            // 
            // lbl_SelectedHour
            // 
            this.lbl_SelectedHour.AutoSize = true;
            this.lbl_SelectedHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_SelectedHour.Location = new System.Drawing.Point(211, 15);
            this.lbl_SelectedHour.Name = "lbl_SelectedHour";
            this.lbl_SelectedHour.Size = new System.Drawing.Size(59, 20);
            this.lbl_SelectedHour.TabIndex = 0;
            this.lbl_SelectedHour.Text = "00h00";
            // 
            // HourSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_General);
            this.MaximumSize = new System.Drawing.Size(481, 286);
            this.MinimumSize = new System.Drawing.Size(481, 286);
            this.Name = "HourSelector";
            this.Size = new System.Drawing.Size(481, 286);
            this.tlp_General.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Minute)).EndInit();
            this.pnl_General.ResumeLayout(false);
            this.pnl_General.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region function

        // Draw a hour selector.
        protected void DrawHour(Graphics g)
        {
            int i = 0;
            Point _MidPosition;
            foreach(HourSelectorRectangleInfo hsr in vHour)
            {
                // Even indexes use BackColor2 and odd ones BackColor; both rows start on an even
                // index (0 and 12), so the stripes line up by column.
                if(i % 2 == 0)
                    g.FillRectangle(new SolidBrush(hsr.BackColor2), hsr.Rectangle);
                else
                    g.FillRectangle(new SolidBrush(hsr.BackColor), hsr.Rectangle);
                i++;

                g.DrawRectangle(hsr.BorderPen, hsr.Rectangle);

                _MidPosition = GetMiddlePosition(hsr,g);
                g.DrawString(hsr.Text, hsr.TextFont, new SolidBrush(hsr.TextColor), _MidPosition);
            }
            // The last cell lies in the second row at Y=(H-1)/2, so doubling it reaches near the
            // bottom; for H=100 that is 49*2=98.
            g.DrawLine(new Pen(Color.Black, vBorderWidth), new Point(0,vHour[vHour.Length-1].Rectangle.Y * 2), new Point(pb_Hour.Width, vHour[vHour.Length-1].Rectangle.Y * 2));
        }

        // Draw the minute selector.
        protected void DrawMinute(Graphics g)
        {
            int i = 0;
            Point _MidPosition;
            foreach (HourSelectorRectangleInfo min in vMinutes)
            {
                if (i % 2 == 0)
                    g.FillRectangle(new SolidBrush(min.BackColor2), min.Rectangle);
                else
                    g.FillRectangle(new SolidBrush(min.BackColor), min.Rectangle);
                i++;

                g.DrawRectangle(min.BorderPen, min.Rectangle);

                _MidPosition = GetMiddlePosition(min, g);
                g.DrawString(min.Text, min.TextFont, new SolidBrush(min.TextColor), _MidPosition);
            }
        }

        // Redraw all components.
        protected void Redraw(Graphics gMin, Graphics gHour)
        {
            DrawHour(gHour);
            DrawMinute(gMin);
        }

        // Calculate the position of each piece.
        protected void Recalculate()
        {
            // HOUR
            Point startPos = new Point(0,0);
            // Cell widths use integer division; for a 481x100 box each cell is 40 wide, the X step
            // is 480/12=40, the row step is 99/2=49 and the height is 50.
            vHourSize = pb_Hour.Size;
            // Initializing the hour.
            for (int i = 0; i < 24;i++)
            {
                if (i != 0)
                    startPos.X += (vHourSize.Width - 1) / 12;
                // At index 12 the X step above has already been added, so X is reset to start the
                // second row.
                if (i == 12)
                {
                    startPos.X = 0;
                    startPos.Y += (vHourSize.Height - 1) / 2;
                }

                // Existing hour cells are reused, so colours set through HourBackColor survive a
                // resize; pen, rectangle, text and font are rewritten.
                if(vHour[i]==null)
                    vHour[i] = new HourSelectorRectangleInfo();

                vHour[i].BorderPen = new Pen(Color.Black);
                vHour[i].Rectangle = new Rectangle(startPos, new Size(vHourSize.Width / 12, vHourSize.Height / 2));
                vHour[i].Text = "" + i;
                vHour[i].TextFont = new Font("Times New Roman", 10);
            }

            // MINUTE
            startPos = new Point(0, 0);
            // Minutes between consecutive cells; it becomes the cell label, such as ": 15" for the
            // second Quarter cell.
            int boundaryMinute = 1;
            switch(vMinutesSelection)
            {
                case MinutesSelection.FiveMinutes:
                    // A fresh array is created on every recalculation, so minute colours set
                    // earlier are not carried over.
                    vMinutes = new HourSelectorRectangleInfo[12];
                    vColumns = 1;
                    boundaryMinute = 5;
                    break;
                case MinutesSelection.HalfAnHour:
                    vMinutes = new HourSelectorRectangleInfo[2];
                    vColumns = 1;
                    boundaryMinute = 30;
                    break;
                // The only multi-column layout: 60 cells in 5 rows of 12, labelled ": 0" to ":
                // 59".
                case MinutesSelection.Minute:
                    vMinutes = new HourSelectorRectangleInfo[60];
                    vColumns = 12;
                    boundaryMinute = 1;
                    break;
                case MinutesSelection.Quarter:
                    vMinutes = new HourSelectorRectangleInfo[4];
                    vColumns = 1;
                    boundaryMinute = 15;
                    break;
            }

            for (int i = 0; i < vMinutes.Length;i++)
            {
                if (i != 0)
                    startPos.X += (vHourSize.Width - 1) / vColumns;
                if(i % vColumns == 0 && i != 0)
                {
                    startPos.X = 0;
                    // Row step uses the minute box height; for a 136-high box in Quarter mode it
                    // is 135/4=33, with cells 136/4=34 high.
                    startPos.Y += (pb_Minute.Height - 1) / (vMinutes.Length / vColumns);      
                }
                if (vMinutes[i] == null)
                    vMinutes[i] = new HourSelectorRectangleInfo();
                vMinutes[i].BorderPen = new Pen(Color.Black);
                vMinutes[i].Rectangle = new Rectangle(startPos,new Size((vHourSize.Width - 1) / vColumns, pb_Minute.Height / (vMinutes.Length / vColumns)));
                vMinutes[i].Text = ": " + (i * boundaryMinute);
                vMinutes[i].TextFont = new Font("Times New Roman", 10);
            }

        }

        // Calculate the center position by a font and a point of reference.
        protected Point GetMiddlePosition(HourSelectorRectangleInfo _ri, Graphics _g)
        {
            // Centres the text: in a 40x50 cell with text measuring 20x15, the offset is 20-10=10
            // across and 25-7.5=17.5, cast to 17, down, then the cell origin is added.
            SizeF _stringSize = _g.MeasureString(_ri.Text, _ri.TextFont);
            _stringSize.Width = (_ri.Rectangle.Width / 2 - _stringSize.Width / 2);
            _stringSize.Height = _ri.Rectangle.Height / 2 - _stringSize.Height / 2;
            return new Point((int)_stringSize.Width + _ri.Rectangle.X, (int)_stringSize.Height + _ri.Rectangle.Y);
        }
        #endregion

        #region Event

        private void Hour_Paint(object sender, PaintEventArgs e)
        {
            DrawHour(e.Graphics);
        }

        private void Hour_Resize(object sender, EventArgs e)
        {
            Recalculate();
            // Recalculates on every resize, because the cell rectangles come from the picture box
            // size.
            using (Graphics g = this.pb_Hour.CreateGraphics())
                DrawHour(g);
        }

        // Control the hour click
        private void Hour_MouseClick(object sender, MouseEventArgs e)
        {
            foreach(HourSelectorRectangleInfo hs in vHour)
            {
                if(hs.Rectangle.Contains(e.Location) == true)
                {
                    // Hour cell text is the bare index, so it parses to 0–23; minute and second
                    // are kept.
                    vSelectedHour = new DateTime(vSelectedHour.Year, vSelectedHour.Month, vSelectedHour.Day, (short.Parse(hs.Text)), vSelectedHour.Minute, vSelectedHour.Second);
                    // This label omits the hour's leading zero (9h05), while the SelectedHour
                    // setter writes 09h05.
                    if (vSelectedHour.Minute < 10)
                        lbl_SelectedHour.Text = vSelectedHour.Hour + "h0" + vSelectedHour.Minute;
                    else
                        lbl_SelectedHour.Text = vSelectedHour.Hour + "h" + vSelectedHour.Minute;
                    break;
                }
            }
        }

        private void Minute_Paint(object sender, PaintEventArgs e)
        {
            DrawMinute(e.Graphics);
        }

        private void Minute_Resize(object sender, EventArgs e)
        {
            Recalculate();
            DrawMinute(this.pb_Minute.CreateGraphics());
        }
        //Control the minute click
        private void Minute_MouseClick(object sender, MouseEventArgs e)
        {
            foreach (HourSelectorRectangleInfo min in vMinutes)
            {
                if (min.Rectangle.Contains(e.Location) == true)
                {
                    // Turns ": 15" into "  15"; short.Parse accepts leading whitespace, giving 15.
                    string _minute = min.Text.Replace(':',' ');

                    // The loop has no break, so every cell containing the click point is applied
                    // in turn, and the last one wins.
                    vSelectedHour = new DateTime(vSelectedHour.Year, vSelectedHour.Month, vSelectedHour.Day, vSelectedHour.Hour, (short.Parse(_minute)), vSelectedHour.Second);
                    if (vSelectedHour.Minute < 10)
                        lbl_SelectedHour.Text = vSelectedHour.Hour + "h0" + vSelectedHour.Minute;
                    else
                        lbl_SelectedHour.Text = vSelectedHour.Hour + "h" + vSelectedHour.Minute;
                }
            }
        }
        #endregion

        #region Public Property

        [Category("Options")]
        [Description("Initialise l'affiche de selection des minutes")]
        public MinutesSelection MinutesSelection
        {
            set
            {
                // Rebuilds the minute cells for the new layout and repaints both boxes right away.
                vMinutesSelection = value;
                Recalculate();
                Redraw(pb_Minute.CreateGraphics(), pb_Hour.CreateGraphics());
            }
            get
            {
                return vMinutesSelection;
            }
        }

        [Category("Options-Color")]
        [Description("Initialise la couleur de fond du composant \"heure\"")]
        public Color HourBackColor
        {
            set
            {
                // Every hour cell gets the same colour, so reading it back from index 1 stands for
                // all of them.
                for (int i = 0; i < vHour.Length; i++)
                    vHour[i].BackColor = value;
                DrawHour(pb_Hour.CreateGraphics());
            }
            get
            {
                return vHour[1].BackColor;
            }
        }
        [Category("Options-Color")]
        [Description("Initialise la couleur de fond alternative du composant \"heure\"")]
        public Color HourBackColor2
        {
            set
            {
                for (int i = 0; i < vHour.Length; i++)
                    vHour[i].BackColor2 = value;
                DrawHour(pb_Hour.CreateGraphics());
            }
            get
            {
                return vHour[1].BackColor2;
            }
        }
        [Category("Options-Color")]
        [Description("Initialise la couleur de fond du composant \"minute\"")]
        public Color MinuteBackColor
        {
            set
            {
                for (int i = 0; i < vMinutes.Length; i++)
                    vMinutes[i].BackColor = value;
                DrawMinute(pb_Minute.CreateGraphics());
            }
            get
            {
                // Each minute layout has at least two cells, so index 1 always exists.
                return vMinutes[1].BackColor;
            }
        }
        [Category("Options-Color")]
        [Description("Initialise la couleur de fond alternative du composant \"minute\"")]
        public Color MinuteBackColor2
        {
            set
            {
                for (int i = 0; i < vMinutes.Length; i++)
                    vMinutes[i].BackColor2 = value;
                DrawMinute(pb_Minute.CreateGraphics());
            }
            get
            {
                return vMinutes[1].BackColor2;
            }
        }

        [Browsable(false)]
        public DateTime SelectedHour
        {
            get
            {
                return vSelectedHour;
            }
            set
            {
                vSelectedHour = value;
                // Pads both parts to two digits, so 9:05 shows as "09h05".
                if (vSelectedHour.Hour < 10)
                    lbl_SelectedHour.Text = "0" + vSelectedHour.Hour;
                else
                    lbl_SelectedHour.Text = "" + vSelectedHour.Hour;

                if (vSelectedHour.Minute < 10)
                    lbl_SelectedHour.Text += "h0" + vSelectedHour.Minute;
                else
                    lbl_SelectedHour.Text += "h" + vSelectedHour.Minute;               

            }
        }
        #endregion
    }
}
