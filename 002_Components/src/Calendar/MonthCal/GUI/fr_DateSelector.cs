/*
 * Shows a small dialog where the user picks a month from a list and a year from a number box, then
 * closes it with OK or Cancel. A caller can first set the month names, a language or a starting
 * date through the write-only setters. After an OK result, DateToDisplay holds the first day of
 * the chosen month and year.
 */
using System;
using System.Windows.Forms;

using Components.Calendar.MonthCal.Class;

namespace Components.Calendar.MonthCal.GUI
{
    public class fr_DateSelector : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlp_General;
        private ComboBox cb_Month;
        private NumericUpDown nud_Year;
        private Button btn_OK;
        private Button btn_Cancel;

        private CalendarLanguage vLanguage = new CalendarLanguage();
        private DateTime vDateToDisplay = DateTime.Today;

        public fr_DateSelector()
        {
            this.InitializeComponent();

            //PARAM INITIALIZATION
            this.cb_Month.DataSource = (string[])vLanguage.Months;
            // The year box starts on this year, not on 0, which is no year for a DateTime.
            this.nud_Year.Value = vDateToDisplay.Year;
        }

        public DateTime DateToDisplay
        {
            set
            {
                this.nud_Year.Value = value.Year;
                // Months map to list positions from zero, so month 3 selects index 2. The year
                // must lie within the box's range of 1 to 2999, and the list must hold enough
                // names for the index.
                this.cb_Month.SelectedIndex = value.Month - 1;
                vDateToDisplay = value;
            }
            get
            {
                return vDateToDisplay;
            }
        }

        public string[] NameOfMonth
        {
            set
            {
                // The old binding is cleared before the new array is bound, so the list shows only
                // the new names.
                this.cb_Month.DataSource = null;
                this.cb_Month.DataSource = (string[])value;
            }
        }

        public CalendarLanguage Language
        {
            set
            {
                vLanguage = value;
                this.cb_Month.DataSource = null;
                this.cb_Month.DataSource = vLanguage.Months;
            }
        }

        #region EVENTS
        private void Click_OK(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Only the month and year come from the controls, and the day is always 1: a year box
            // of 5 with index 2 gives year 5, month 3, day 1.
            vDateToDisplay = new DateTime((int)this.nud_Year.Value, this.cb_Month.SelectedIndex + 1, 1);
            this.Close();
        }

        private void Click_Cancel(object sender, EventArgs e)
        {
            // DateToDisplay keeps whatever value it held before the dialog opened.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlp_General = new TableLayoutPanel();
            this.cb_Month = new ComboBox();
            this.nud_Year = new NumericUpDown();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.tlp_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Year)).BeginInit();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.cb_Month, 0, 0);
            this.tlp_General.Controls.Add(this.nud_Year, 1, 0);
            this.tlp_General.Controls.Add(this.btn_OK, 0, 1);
            this.tlp_General.Controls.Add(this.btn_Cancel, 1, 1);
            this.tlp_General.Dock = DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlp_General.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlp_General.Size = new System.Drawing.Size(467, 53);
            this.tlp_General.TabIndex = 0;
            // 
            // cb_Month
            // 
            this.cb_Month.Dock = DockStyle.Fill;
            this.cb_Month.FormattingEnabled = true;
            this.cb_Month.Location = new System.Drawing.Point(3, 3);
            this.cb_Month.Name = "cb_Month";
            this.cb_Month.Size = new System.Drawing.Size(227, 21);
            this.cb_Month.TabIndex = 0;
            // 
            // nud_Year
            // 
            this.nud_Year.Dock = DockStyle.Fill;
            this.nud_Year.Location = new System.Drawing.Point(236, 3);
            this.nud_Year.Maximum = new decimal(new int[] { 2999, 0, 0, 0 });
            this.nud_Year.Minimum = 1;
            this.nud_Year.Name = "nud_Year";
            this.nud_Year.Size = new System.Drawing.Size(228, 20);
            this.nud_Year.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.Dock = DockStyle.Fill;
            this.btn_OK.Location = new System.Drawing.Point(3, 29);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(227, 21);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.Click_OK);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Dock = DockStyle.Fill;
            this.btn_Cancel.Location = new System.Drawing.Point(236, 29);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(228, 21);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.Click_Cancel);
            // 
            // fr_DateSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 53);
            this.ControlBox = false;
            this.Controls.Add(this.tlp_General);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_DateSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TopMost = true;
            this.tlp_General.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_Year)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
