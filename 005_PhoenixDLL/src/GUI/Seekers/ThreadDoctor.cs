using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using Components.Misc;
using Utils.DataBase;
using Utils.Log;

using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;

namespace PhoenixDLL.GUI.Seekers
{
    /// <summary>
    /// Classe s'occupant de récupérer les données depuis la source de données.
    /// </summary>
    internal class ThreadDoctor
    {
        /// <summary>
        /// Vrai s'il faut récupérer uniquement le médecin traitant, faux sinon.
        /// </summary>
        private bool vIsMedecin;
        /// <summary>
        /// Vrai s'il faut récupérer uniquement le médecin homéopathique, faux sinon.
        /// </summary>
        private bool vIsHomeopath;
        /// <summary>
        /// Nom de famille à trouver.
        /// </summary>
        private string vNom;
        /// <summary>
        /// Prenom à trouver.
        /// </summary>
        private string vPrenom;
        /// <summary>
        /// Instance du gestionnaire d'enregistrement.
        /// </summary>
        private fr_DoctorSeeker vDoctorSeeker;

        /// <summary>
        /// Destinée à la cross-threading opération depuis le 2e thread
        /// </summary>
        /// <param name="_ds">DataSet</param>
        private delegate void UpdateGuiHandler(DataSet _ds);
        /// <summary>
        /// Created in ProcessOnName and marshalled to the form's UI thread through Invoke.
        /// </summary>
        private UpdateGuiHandler UpdateGui;

        /// <summary>
        /// The connection path is read from the options when the instance is built, not when the
        /// query runs.
        /// </summary>
        protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        /// <summary>
        /// Constructeur de la classe du thread.
        /// </summary>
        /// <param name="_IsDoctor">Vrai s'il faut récupérer uniquement le médecin traitant, faux sinon.</param>
        /// <param name="_IsHomeopath">Vrai s'il faut récupérer uniquement le médecin homéopathique, faux sinon.</param>
        /// <param name="_FamilyName">Nom de famille à trouver.</param>
        /// <param name="_Name">Prenom à trouver.</param>
        /// <param name="_frame">Instance du gestionnaire d'enregistrement.</param>
        public ThreadDoctor(string _FamilyName, string _Name, bool _IsDoctor, bool _IsHomeopath, fr_DoctorSeeker _frame)
        {
            vNom = _FamilyName;
            vPrenom = _Name;
            vIsMedecin = _IsDoctor;
            vIsHomeopath = _IsHomeopath;
            vDoctorSeeker = _frame;
        }

        /// <summary>
        /// Méthode de récupération.
        /// </summary>
        public void ProcessOnName()
        {
            // A trailing % turns each name into a prefix match; an empty name matches every row.
            string sqlFName = vNom + "%";
            string sqlName = vPrenom + "%";

            // The parameters are added in the order the stored query expects them.
            SqlManager.PrepareProcedure("SELECT_Medecin");
            SqlManager.Parameters.Add("[_Name]",
                OleDbType.Variant).Value = sqlFName;
            SqlManager.Parameters.Add("[_Surname]",
                OleDbType.Variant).Value = sqlName;
            SqlManager.Parameters.Add("[_Med]",
                OleDbType.Boolean).Value = vIsMedecin;
            SqlManager.Parameters.Add("[_Homeo]",
                OleDbType.Boolean).Value = vIsHomeopath;

            // Runs on a worker thread; the MessageBox here is shown from that thread.
            try
            {
                DataSet ds = new DataSet();
                SqlManager.ExecuteSqlProcedure(ref ds);
                UpdateGui = new UpdateGuiHandler(FillDataGridView);
                try
                {
                    // Invoke blocks until the grid is filled on the UI thread; it throws
                    // InvalidOperationException if the form's handle is gone, for instance once
                    // the form has closed.
                    vDoctorSeeker.Invoke(UpdateGui, new object[] { ds });
                }
                catch (InvalidOperationException ex)
                {
                    Log.GetInstance().Write(ex.Message, "ThreadDoctor.ProcessOnName()", LogType.Exception);
                }
            }
            catch (OleDbException oleDB)
            {
                MessageBox.Show(oleDB.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Rempli le DataGrid en le rendant bien visible compte tenu du nombre de citères sélectionnées.
        /// </summary>
        /// <param name="_ds">DataSet contenant les potentiels résultats.</param>
        private void FillDataGridView(DataSet _ds)
        {
            try
            {
                // Runs on the UI thread. Every column is hidden, then only the four named ones are
                // shown with French headers.
                vDoctorSeeker.dgv_Results.DataSource = _ds.Tables[0];
                for (int i = 0; i < vDoctorSeeker.dgv_Results.Columns.Count; i++)
                    vDoctorSeeker.dgv_Results.Columns[i].Visible = false;

                // A column missing from the result throws, which is logged, and the progress bar
                // then keeps its style.
                vDoctorSeeker.dgv_Results.Columns["Nom"].Visible = true;
                vDoctorSeeker.dgv_Results.Columns["Nom"].HeaderText = "Nom";

                vDoctorSeeker.dgv_Results.Columns["Prenom"].Visible = true;
                vDoctorSeeker.dgv_Results.Columns["Prenom"].HeaderText = "Prénom";


                vDoctorSeeker.dgv_Results.Columns["Homeopathe"].Visible = true;
                vDoctorSeeker.dgv_Results.Columns["Homeopathe"].HeaderText = "Homéopathe";


                vDoctorSeeker.dgv_Results.Columns["MedecinTraitant"].Visible = true;
                vDoctorSeeker.dgv_Results.Columns["MedecinTraitant"].HeaderText = "Médecin traitant";
                GridColumns.FillShownColumns(vDoctorSeeker.dgv_Results);

                // Switching to Blocks marks the end of the search in the status bar.
                vDoctorSeeker.tsPB_ProgressBar.Style = ProgressBarStyle.Blocks;
            }
            catch (Exception ex)
            {
                Log.GetInstance().Write(ex.Message, "FillDataGridView", LogType.Exception);
            }
        }

    }
}
