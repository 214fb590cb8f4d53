/*
 * Shows a borderless, topmost popup where the user picks a month and a year from two combo boxes.
 * The caller sets MonthNames first, then Date. Date selects the month, fills the year list around
 * the date's year and only then enables the selection handler. After that, the first change in
 * either box stores the month index and year and closes the form. Escape on the year box stores
 * the original date's month and year instead. The caller reads Month and Year once the form has
 * closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Components.Agenda.Management.StructsEnums;

namespace Components.Agenda.GUI
{
    public class DateSelector : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cb_Month;
        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.ComboBox cb_Year;

        /// <summary>
        /// Text shown in the month box; the Date setter picks an entry by zero-based month, so
        /// twelve entries are expected.
        /// </summary>
        private string[] vMonthNames = new string[12];
        private string vLanguage = "";
        /// <summary>
        /// Zero-based month of the last choice; stays 0 until a selection or Escape, so Month
        /// reports 1 by default.
        /// </summary>
        private int vMonth;

        private int vYear;
        private DateTime vDate = DateTime.Now;
        /// <summary>
        /// False until the Date setter has finished, so the selection changes that setter makes do
        /// not close the form.
        /// </summary>
        private bool IsEventable;
        public DateSelector()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region Life Cycle
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_Month = new System.Windows.Forms.ComboBox();
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.cb_Year = new System.Windows.Forms.ComboBox();
            this.tlp_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_Month
            // 
            this.cb_Month.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Month.FormattingEnabled = true;
            this.cb_Month.Location = new System.Drawing.Point(3, 3);
            this.cb_Month.Name = "cb_Month";
            this.cb_Month.Size = new System.Drawing.Size(203, 21);
            this.cb_Month.TabIndex = 1;
            this.cb_Month.SelectedIndexChanged += new System.EventHandler(this.Event_SelectedIndexChanged);
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.86301F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.13699F));
            this.tlp_General.Controls.Add(this.cb_Month, 0, 0);
            this.tlp_General.Controls.Add(this.cb_Year, 1, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 1;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Size = new System.Drawing.Size(300, 26);
            this.tlp_General.TabIndex = 2;
            // 
            // cb_Year
            // 
            this.cb_Year.FormattingEnabled = true;
            this.cb_Year.Location = new System.Drawing.Point(212, 3);
            this.cb_Year.Name = "cb_Year";
            this.cb_Year.Size = new System.Drawing.Size(82, 21);
            this.cb_Year.TabIndex = 2;
            this.cb_Year.SelectedIndexChanged += new System.EventHandler(this.Event_SelectedIndexChanged);
            this.cb_Year.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_Month_KeyUp);
            // 
            // DateSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 26);
            this.Controls.Add(this.tlp_General);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(300, 26);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 26);
            this.Name = "DateSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.tlp_General.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion


        #region Public Property
        public string[] MonthNames
        {
            get
            {
                return vMonthNames;
            }
            set
            {
                vMonthNames = value;
                // Names are appended to the existing items, so setting this again adds them after
                // the earlier ones.
                foreach (string m in vMonthNames)
                    cb_Month.Items.Add(m);
            }
        }
        public string Language
        {
            get
            {
                return vLanguage;
            }
            set
            {
                vLanguage = value;
            }
        }
        public DateTime Date
        {
            get
            {
                return vDate ;
            }
            set
            {
                vDate = value;
                // Needs the month items to be filled already; for a December date this selects
                // index 11.
                cb_Month.SelectedIndex = vDate.Month - 1;
                // Adds twenty years, from Y-10 through Y+9 for year Y, which puts Y at index 10.
                for (int i = vDate.Year - 10; i < vDate.Year + 10; i++)
                    cb_Year.Items.Add(i);

                cb_Year.SelectedIndex = 10;
                // Armed last, so only selections made by the user after this point close the form.
                IsEventable = true;
            }
        }
        public int Month
        {
            get
            {
                // vMonth is zero-based and the result is 1-based; an index outside 0–11, such as
                // -1 for no selection, falls back to today's month.
                if (vMonth >= 0 && vMonth < 12)
                    return vMonth + 1;
                else
                    return DateTime.Today.Month;
            }
        }
        public int Year
        {
            get
            {
                return vYear;
            }
        }
        #endregion

        /// <summary>
        /// Wired to the year box's KeyUp; on Escape it reports the unchanged date and closes.
        /// </summary>
        private void cb_Month_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.vMonth = vDate.Month - 1;
                this.vYear = vDate.Year;
                this.Close();
            }
        }

        private void Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsEventable)
            {
                vMonth = cb_Month.SelectedIndex;
                // Year items were added as ints by the Date setter, so the unboxing cast matches.
                vYear = (int)cb_Year.SelectedItem;
                this.Close();
            }
        }
    }
}
