/*
 * A modal dialog that wraps an hour selector control; SelectedHour reads and writes that control's
 * value directly. OK sets DialogResult to OK and closes the form, and the designer gives the
 * cancel button a Cancel result.
 */
using System;
using System.Windows.Forms;
using Components.Agenda.GUI;
using Components.Agenda.Management;

namespace Components.Agenda.Frame
{
    public partial class frame_HourSelector : Form
    {
        public frame_HourSelector()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Pads hour and minute to two digits each, so 9:05 gives "09h05" and 14:30 gives "14h30".
        /// </summary>
        public string HourToText(DateTime _dt)
        {
            string h, m;
            h = _dt.Hour.ToString();
            if (_dt.Hour < 10)
                h = "0" + h;
            m = _dt.Minute.ToString();
            if(_dt.Minute < 10)
                m = "0" + m;
            return h + "h" + m;   
        }

        public DateTime SelectedHour
        {
            set {hs_Selection.SelectedHour = value; }
            get { return hs_Selection.SelectedHour; }
        }

        private void Click_OK(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
