/*
 * Read-only grid listing a patient's prescription history. Assigning PatientManager retitles the
 * form with the patient's names and at once runs the saved query SELECT_PrescriptionOnPatient with
 * the patient's ID. It then binds the first table of the result to the grid, which fills the form.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;

namespace PhoenixPrescription.GUI
{
    /// <summary>
    /// Historique des prescriptions d'un patient : date, médicament et remarque.
    /// </summary>
    public class fr_HistoriquePatient : Form
    {
        private DataGridView dgv_Historique;
        /// <summary>
        /// Gives the getter a non-null object before any patient is assigned.
        /// </summary>
        private PatientManager vPatientManager = new PatientManager();

        public fr_HistoriquePatient()
        {
            this.dgv_Historique = new DataGridView();
            this.dgv_Historique.Dock = DockStyle.Fill;
            this.dgv_Historique.ReadOnly = true;
            this.dgv_Historique.AllowUserToAddRows = false;
            this.dgv_Historique.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Historique.Name = "dgv_Historique";
            this.Controls.Add(this.dgv_Historique);
            this.ClientSize = new Size(500, 300);
            this.Name = "fr_HistoriquePatient";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Historique du patient";
        }

        /// <summary>
        /// Le patient dont les prescriptions sont listées.
        /// </summary>
        public PatientManager PatientManager
        {
            get { return vPatientManager; }
            // Expects a non-null manager, because it reads its names and IDPatient. Each
            // assignment queries the database again and replaces the grid's previous rows.
            set
            {
                vPatientManager = value;
                this.Text = "Historique de " + value.FamillyName + " " + value.Surname;
                OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
                SqlManager.PrepareProcedure("SELECT_PrescriptionOnPatient");
                SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = value.IDPatient;
                DataSet Result = new DataSet();
                SqlManager.ExecuteSqlProcedure(ref Result);
                // The grid's columns come from the result table and share its width, since
                // AutoSizeColumnsMode is Fill.
                dgv_Historique.DataSource = Result.Tables[0];
            }
        }
    }
}
