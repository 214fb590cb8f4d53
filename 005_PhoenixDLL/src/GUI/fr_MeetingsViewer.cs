/*
 * Shows one patient's meetings in a read-only grid and prints them. Setting PatientManager loads a
 * MeetingSet for that patient and writes one grid row per meeting. It then sorts the set and hands
 * it, with the patient, to a MeetingPrint whose document the constructor binds to the preview
 * dialog.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Print;
using Utils.DataBase;
using Utils.Misc;

namespace PhoenixDLL.GUI
{
    public partial class fr_MeetingsViewer : Form
    {
        public fr_MeetingsViewer()
        {
            InitializeComponent();
            lbl_Nom.Text = "";
            // The preview dialog and the printer setup both work on this one document, so a
            // printer chosen in setup applies to the preview.
            ppd.Document = vMeetingPrint.Document;
        }

        # region "Attributs"
        private PatientManager vPatientManager = new PatientManager();
        private OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);
        private MeetingPrint vMeetingPrint = new MeetingPrint();
        private MeetingSet ms = new MeetingSet();
        #endregion

        #region "Propriétées"

        public PatientManager PatientManager
        {
            get { return vPatientManager; }
            set
            {
                vPatientManager = value;
                lbl_Nom.Text = value.ToString();
                ms = new MeetingSet();
                ms.Fill(vPatientManager.IDPatient);
                // Rows.Add throws when given a count below 1, so it is called only when there is
                // at least one meeting.
                if (ms.MeetingList.Count > 0)
                    dgv_Results.Rows.Add(ms.MeetingList.Count);
                for (int i = 0; i < ms.MeetingList.Count; i++)
                {
                    // Each cell reads like "<long date with a capital first letter> de <start
                    // time> à <end time>", using the current culture's formats.
                    dgv_Results.Rows[i].Cells[0].Value = TextManager.FirstUpper(ms.MeetingList[i].StartDate.ToLongDateString())
                        + " de " + ms.MeetingList[i].StartDate.ToShortTimeString()
                        + " à " + ms.MeetingList[i].EndDate.ToShortTimeString();
                }
                // Sorting happens after the grid is filled, so only the printed list uses the
                // sorted order.
                ms.Sort();
                vMeetingPrint.MeetingSet = ms;
                vMeetingPrint.PatientManager = vPatientManager;
            }
        }

        #endregion

        #region "Handles"

        private void MenuClick_Quit(object sender, EventArgs e)
        {
            Close();
        }

        private void MenuClick_PrintPreview(object sender, EventArgs e)
        {
            ppd.ShowDialog();
        }

        private void MenuClick_SetupPrinter(object sender, EventArgs e)
        {
            PrintDialog PrinterDialog = new PrintDialog();
            // Printer settings are copied only when the user confirms. Cancelling leaves the
            // document's settings unchanged.
            if (PrinterDialog.ShowDialog() == DialogResult.OK)
                vMeetingPrint.Document.PrinterSettings = PrinterDialog.PrinterSettings;
        }

        #endregion
    }
}
