namespace Components.Agenda.Frame
{
    #region using 
    using System;
    using System.Windows.Forms;
    using Components.Agenda.GUI;
    #endregion

    /// <summary>
    /// View for the hour selector frame
    /// </summary>
    public partial class fr_HourSelector : Form
    {
        /// <summary>
        /// Components Constructor
        /// </summary>
        public fr_HourSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Convert the datetime to string
        /// </summary>
        /// <param name="_dt">datetime passed as param</param>
        /// <returns>Datetime in string format</returns>
        public string HourToText(DateTime _dt)
        {
            // Pads hour and minute to two digits, for example 9:05 gives "09h05".
            string s_heure = _dt.Hour.ToString();
            if (_dt.Hour < 10)
                s_heure = "0" + s_heure;
            string s_minute = _dt.Minute.ToString();
            if (_dt.Minute < 10)
                s_minute = "0" + s_minute;

            return s_heure + "h" + s_minute;
        }

        /// <summary>
        /// Properties
        /// Returns the selected hour from the MyHourSelector
        /// </summary>
        public DateTime SelectedHour
        {
            get { return hs_Selection.SelectedHour; }
            set{hs_Selection.SelectedHour=value;}
        }

        /// <summary>
        /// Fired event for the OK button
        /// </summary>
        /// <param name="sender">object for which event he handles</param>
        /// <param name="e">event properties</param>
        private void Click_OK(object sender, EventArgs e)
        {
            // Setting DialogResult is what tells the caller's ShowDialog the choice was OK; Cancel
            // gets its result from the button's DialogResult property.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        
    }
}
