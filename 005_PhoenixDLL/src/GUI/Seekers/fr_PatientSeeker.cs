/*
 * Searches patients by the start of their family name and first name while the user types, and
 * turns the chosen grid row into a patient record for the caller. Each text change starts a worker
 * thread on a new ThreadPatient. That thread runs a stored query and hands the DataSet back to the
 * UI thread through Invoke, where FillDataGridView binds it and shows three columns. A double
 * click copies the selected row into vPatientManager and sets DialogResult to OK, so SelectedItem
 * and CardsInfo are meant to be read after the dialog closes. CardsInfo reads the grid's selected
 * row again rather than vPatientManager, so that selection must still be in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.GUI.Seekers.Root;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.Class.Managers;
using Components.Misc;
using Utils.DataBase;
using Utils.Log;
using System.Data.OleDb;
using System.Threading;

namespace PhoenixDLL.GUI.Seekers {
    /// <summary>
    /// Fenêtre de recherche de patient
    /// </summary>
    public partial class fr_PatientSeeker : fr_RootSeeker {
        /// <summary>
        /// Written only by ExecuteDoubleClick; CardsInfo takes an IDPatient above zero as the sign
        /// that a row has been copied in.
        /// </summary>
        PatientManager vPatientManager = new PatientManager();

	    /// <summary>
	    /// Permet de récupérer le patient sélectionné
	    /// </summary>
        public PatientManager SelectedItem {
            get {
                // Hands back the form's own field, which holds whatever the last double click
                // copied into it.
                return vPatientManager;
            }
        }

	    /// <summary>
	    /// Permet d'obtenir les infos sur les fichiers du patient sélectionné
	    /// </summary>
        public CardsInfo CardsInfo {
            get {
                // A new CardsInfo is built on each read, so repeated reads reflect the row
                // selected at that moment.
                CardsInfo lInfos = new CardsInfo();

                // Without a chosen patient, only IsFilled is set (to false) and the other members
                // keep the defaults of a new CardsInfo.
                if (vPatientManager.IDPatient > 0) {
                    // Assumes a selected row exists. A DBNull cell becomes an empty string, so for
                    // example a patient with no Biodynamics file gets "" instead of a database
                    // null.
                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["Biodynamics"].Value))
                        lInfos.Biodynamics = (string)dgv_Results.SelectedRows[0].Cells["Biodynamics"].Value;
                    else
                        lInfos.Biodynamics = "";

                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["FicheMedicale"].Value))
                        lInfos.Cards = (string)dgv_Results.SelectedRows[0].Cells["FicheMedicale"].Value;
                    else
                        lInfos.Cards = "";

                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["HE"].Value))
                        lInfos.HE = (string)dgv_Results.SelectedRows[0].Cells["HE"].Value;
                    else
                        lInfos.HE = "";

                    // Set partway through, but nothing is returned until every field is assigned,
                    // so its position in the sequence has no effect.
                    lInfos.IsFilled = true;

                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["Kinergetique"].Value))
                        lInfos.Kinergetique = (string)dgv_Results.SelectedRows[0].Cells["Kinergetique"].Value;
                    else
                        lInfos.Kinergetique = "";

                    // The four FICHE_SUPPL_n columns map in order onto Tab1 to Tab4, with the same
                    // DBNull-to-empty rule.
                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_1"].Value))
                        lInfos.Tab1 = (string)dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_1"].Value;
                    else
                        lInfos.Tab1 = "";

                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_2"].Value))
                        lInfos.Tab2 = (string)dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_2"].Value;
                    else
                        lInfos.Tab2 = "";

                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_3"].Value))
                        lInfos.Tab3 = (string)dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_3"].Value;
                    else
                        lInfos.Tab3 = "";

                    if (!DBNull.Value.Equals(dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_4"].Value))
                        lInfos.Tab4 = (string)dgv_Results.SelectedRows[0].Cells["FICHE_SUPPL_4"].Value;
                    else
                        lInfos.Tab4 = "";

                    return lInfos;
                }
                else {
                    lInfos.IsFilled = false;
                    return lInfos;
                }
            }
        }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public fr_PatientSeeker() {
            // The base constructor has already built the grid and status strip and set
            // DialogResult to Cancel. This call adds the name panel on top of them.
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Permet de gérer le changement du texte des zones de textes des critères de recherche
        /// </summary>
        /// <param name="sender">Envoyeur de l'event</param>
        /// <param name="e">Arguments associés à l'event</param>
        private void Event_TextChanged(object sender, EventArgs e) {
            // Both text boxes share this handler, so a change in either one restarts the search
            // using the current text of both boxes.
            try {
                ThreadPatient lThreadManager;

                // The marquee runs until FillDataGridView switches the bar back to Blocks on the
                // UI thread.
                tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;

                if ((th_Seeker == null) || (!th_Seeker.IsAlive)) {
                    // The texts are captured now, so keystrokes that arrive while the query runs
                    // do not change this search's terms.
                    lThreadManager = new ThreadPatient(tb_Name.Text, tb_Surname.Text, this);

                    th_Seeker = new Thread(new ThreadStart(lThreadManager.ProcessOnName));
                    th_Seeker.Name = "DataBase Thread";
                    th_Seeker.Start();
                }
                else {
                    // A search still running for older text is aborted before a new one starts, so
                    // the grid should end up showing the newest terms.
                    if (th_Seeker != null)
                        th_Seeker.Abort();

                    lThreadManager = new ThreadPatient(tb_Name.Text, tb_Surname.Text, this);

                    th_Seeker = new Thread(new ThreadStart(lThreadManager.ProcessOnName));
                    th_Seeker.Name = "DataBase Thread";
                    th_Seeker.Start();
                }
            }
            catch (Exception ex) {
                // Failures while starting the thread are shown and also logged under this
                // handler's name.
                MessageBox.Show(ex.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Log.GetInstance().Write(ex.Message, "fr_PatientSeeker.TextChanged()", LogType.Exception);
                if (th_Seeker != null)
                    th_Seeker.Abort();
            }
        }

        /// <summary>
        /// Permet de gérer l'initialisation de la fenêtre
        /// </summary>
        /// <param name="sender">Envoyeur de l'event</param>
        /// <param name="e">Arguments associés à l'event</param>
        private void Event_LoadFrame(object sender, EventArgs e) {
            // Gives the family-name box the focus when the form loads, so typing starts the search
            // immediately.
            tb_Name.Focus();
        }
        #endregion

        /// <summary>
        /// Permet d'exécuter le comportement pour le DoubleClick
        /// </summary>
        protected override void ExecuteDoubleClick() {
            // The base method already sets OK when a row is selected. This override repeats the
            // check because it also needs to copy the row.
            base.ExecuteDoubleClick();

            if (dgv_Results.SelectedRows.Count != 0) {
                DialogResult = DialogResult.OK;

                #region Récupération des informations du patient
                // Id_Patient is unboxed without a DBNull check. Every cast here needs the exact
                // boxed type in the cell, for example an Int32 for (int). Each optional column
                // that holds DBNull is skipped, so that field keeps its previous value.
                vPatientManager.IDPatient = (int)dgv_Results.SelectedRows[0].Cells["Id_Patient"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Adresse"].Value.Equals(DBNull.Value))
                    vPatientManager.Address = (string)dgv_Results.SelectedRows[0].Cells["Adresse"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Ville"].Value.Equals(DBNull.Value))
                    vPatientManager.City = (string)dgv_Results.SelectedRows[0].Cells["Ville"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["DateNaissance"].Value.Equals(DBNull.Value))
                    vPatientManager.DateOfBirth = (DateTime)(dgv_Results.SelectedRows[0].Cells["DateNaissance"].Value);
                if (!dgv_Results.SelectedRows[0].Cells["Nom"].Value.Equals(DBNull.Value))
                    vPatientManager.FamillyName = (string)dgv_Results.SelectedRows[0].Cells["Nom"].Value;
                // The ID is first stored on the existing Homeopathe object, then the whole object
                // is replaced with the doctor loaded for that ID. The same two steps are used for
                // the treating doctor, the reputation and the mutuelle.
                if (!dgv_Results.SelectedRows[0].Cells["ID_Homeopathe"].Value.Equals(DBNull.Value)) {
                    vPatientManager.Homeopathe.ID = (int)dgv_Results.SelectedRows[0].Cells["ID_Homeopathe"].Value;
                    vPatientManager.Homeopathe = vPatientManager.GetDoctor(vPatientManager.Homeopathe.ID);
                }
                if (!dgv_Results.SelectedRows[0].Cells["id_medecin"].Value.Equals(DBNull.Value)) {
                    vPatientManager.MedecinTraitant.ID = (int)dgv_Results.SelectedRows[0].Cells["id_medecin"].Value;
                    vPatientManager.MedecinTraitant = vPatientManager.GetDoctor(vPatientManager.MedecinTraitant.ID);
                }
                if (!dgv_Results.SelectedRows[0].Cells["id_Reputation"].Value.Equals(DBNull.Value)) {
                    vPatientManager.Reputation.ID = (int)(dgv_Results.SelectedRows[0].Cells["id_Reputation"].Value);
                    vPatientManager.Reputation = vPatientManager.GetReputation(vPatientManager.Reputation.ID);
                }
                if (!dgv_Results.SelectedRows[0].Cells["Motif_1"].Value.Equals(DBNull.Value))
                    vPatientManager.Motif1 = (string)dgv_Results.SelectedRows[0].Cells["Motif_1"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Motif_2"].Value.Equals(DBNull.Value))
                    vPatientManager.Motif2 = (string)dgv_Results.SelectedRows[0].Cells["Motif_2"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Prenom"].Value.Equals(DBNull.Value))
                    vPatientManager.Surname = (string)dgv_Results.SelectedRows[0].Cells["Prenom"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Lieu_Naissance"].Value.Equals(DBNull.Value))
                    vPatientManager.PlaceOfBirth = (string)dgv_Results.SelectedRows[0].Cells["Lieu_Naissance"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Telephone_prive"].Value.Equals(DBNull.Value))
                    vPatientManager.PrivatePhone = (string)dgv_Results.SelectedRows[0].Cells["Telephone_prive"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Profession"].Value.Equals(DBNull.Value))
                    vPatientManager.Profession = (string)dgv_Results.SelectedRows[0].Cells["Profession"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Telephone_professionel"].Value.Equals(DBNull.Value))
                    vPatientManager.ProPhone = (string)dgv_Results.SelectedRows[0].Cells["Telephone_professionel"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Mail"].Value.Equals(DBNull.Value))
                    vPatientManager.Mail = (string)dgv_Results.SelectedRows[0].Cells["Mail"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Code_Postal"].Value.Equals(DBNull.Value))
                    vPatientManager.ZipCode = (string)dgv_Results.SelectedRows[0].Cells["Code_Postal"].Value;
                // The id_Honoraire column feeds Mutuelle through GetHonoraire, while the separate
                // Honoraire column below is stored as a plain int.
                if (!dgv_Results.SelectedRows[0].Cells["id_Honoraire"].Value.Equals(DBNull.Value)) {
                    vPatientManager.Mutuelle.ID = (int)dgv_Results.SelectedRows[0].Cells["id_Honoraire"].Value;
                    vPatientManager.Mutuelle = vPatientManager.GetHonoraire(vPatientManager.Mutuelle.ID);
                }
                // Only a value of "m" in any case gives Homme. For example, "M" gives Homme, while
                // "F", any other text or DBNull all give Femme.
                if (dgv_Results.SelectedRows[0].Cells["Sexe"].Value.Equals(DBNull.Value))
                    vPatientManager.Sex = Sex.Femme;
                else {
                    if (((string)dgv_Results.SelectedRows[0].Cells["Sexe"].Value).ToLower() == "m")
                        vPatientManager.Sex = Sex.Homme;
                    else
                        vPatientManager.Sex = Sex.Femme;
                }
                if (!dgv_Results.SelectedRows[0].Cells["derniere_MAJ"].Value.Equals(DBNull.Value))
                    vPatientManager.LastUpdate = (DateTime)(dgv_Results.SelectedRows[0].Cells["derniere_MAJ"].Value);
                if (!dgv_Results.SelectedRows[0].Cells["Honoraire"].Value.Equals(DBNull.Value))
                    vPatientManager.Honoraire = (int)dgv_Results.SelectedRows[0].Cells["Honoraire"].Value;
                // The first consultation and the debt are kept as stored, so a modification of
                // this patient writes them back unchanged.
                vPatientManager.DateInscription = (DateTime)dgv_Results.SelectedRows[0].Cells["Prem_Consult"].Value;
                // The cell must hold a boxed Single for this unboxing to work.
                vPatientManager.Debt = (float)dgv_Results.SelectedRows[0].Cells["Dette_Patient"].Value;
                #endregion
            }
        }

        /// <summary>
        /// Permet de gérer le menu contextuel
        /// </summary>
        protected override void ExecuteAdd() {
            // Opens the patient editor in Add mode with a new, empty manager. The height is set to
            // 600 and the width is kept, and the call blocks until that dialog closes.
            fr_PatientManager lFrame = new fr_PatientManager();

            lFrame.Manager = new PatientManager();
            lFrame.Use = Use.Add;
            lFrame.Size = new System.Drawing.Size(lFrame.Size.Width, 600);
            lFrame.ShowDialog();
        }
    }

    #region Thread
    /// <summary>
    /// Permet de gérer les threads pour les patients
    /// </summary>
    internal class ThreadPatient {
        // Variables internes
        protected int vID;
        /// <summary>
        /// Stored without the trailing wildcard; ProcessOnName appends it when building the
        /// parameter.
        /// </summary>
        protected string vNom;
        protected string vPrenom;
        /// <summary>
        /// Same signature as FillDataGridView, so Invoke can pass the DataSet through as its single
        /// argument.
        /// </summary>
        protected delegate void UpdateGuiHandler(DataSet _ds);
        protected UpdateGuiHandler UpdateGui;
        protected fr_PatientSeeker vFrame;
        /// <summary>
        /// Created with the connection path from the Options instance at construction time, so each
        /// search object has its own OleDbSql.
        /// </summary>
        protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ThreadPatient() { }

        /// <summary>
        /// Permet de définir un ID
        /// </summary>
        /// <param name="_ID">ID du patient</param>
        /// <param name="_frame">Frame liée</param>
        public ThreadPatient(int _ID, fr_PatientSeeker _frame) {
            // Used for lookups by identifier through ProcessOnID.
            vID = _ID;
            vFrame = _frame;
            vFrame.tsPB_ProgressBar = _frame.tsPB_ProgressBar;
            vFrame.dgv_Results = _frame.dgv_Results;
        }

        /// <summary>
        /// Permet de définir un nom et un prénom
        /// </summary>
        /// <param name="_Nom">Nom du patient</param>
        /// <param name="_Prenom">Prenom du patient</param>
        /// <param name="_frame">Frame liée</param>
        public ThreadPatient(string _Nom, string _Prenom, fr_PatientSeeker _frame) {
            // The name search constructor used by fr_PatientSeeker; vID stays at its default here.
            vNom = _Nom;
            vPrenom = _Prenom;
            vFrame = _frame;
        }

        /// <summary>
        /// Permet de faire une requête sur le nom de patient
        /// </summary>
        public void ProcessOnName() {
            // Each term gets a trailing % wildcard. Typing "Dup" sends "Dup%", and an empty box
            // sends "%" on its own.
            SqlManager.PrepareProcedure("SELECT_Patient");
            SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = vNom + "%";
            SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = vPrenom + "%";
            try {
                    DataSet lDS = new DataSet();
                    // Runs on the worker thread, so the UI stays responsive while the query
                    // executes.
                    SqlManager.ExecuteSqlProcedure(ref lDS);

                    UpdateGui = new UpdateGuiHandler(FillDataGridView);
                    try {
                        // Invoke runs FillDataGridView on the grid's UI thread and waits for it to
                        // finish. An InvalidOperationException, as raised when the grid has no
                        // window handle, is logged instead of being rethrown.
                        vFrame.dgv_Results.Invoke(UpdateGui, lDS);
                    }
                    catch (InvalidOperationException ex) {
                        Log.GetInstance().Write(ex.Message, "ThreadPatient.ProcessOnName()", LogType.Exception);
                    }
            }
            catch (OleDbException ex) {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Permet de faire une requête sur l'ID de patient
        /// </summary>
        public void ProcessOnID() {
            // Follows the same query-then-Invoke path as ProcessOnName, but with the ID parameter.
            // An OleDbException is not caught inside this method.
            SqlManager.PrepareProcedure("SELECT_PatientOnID");
            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;

            DataSet lDS = new DataSet();
            // The DataSet is filled by reference and then passed whole to the grid.
            SqlManager.ExecuteSqlProcedure(ref lDS);

            UpdateGui = new UpdateGuiHandler(FillDataGridView);
            try {
                vFrame.dgv_Results.Invoke(UpdateGui, lDS);
            }
            catch (InvalidOperationException ex) {
                Log.GetInstance().Write(ex.Message, "ThreadPatient.ProcessOnID()", LogType.Exception);
            }
        }

        /// <summary>
        /// Permet de remplir la DataGridView avec les résultats
        /// </summary>
        /// <param name="_ds">Dataset</param>
        private void FillDataGridView(DataSet _ds) {
            // When both boxes are empty and the query returns exactly one patient, its names are
            // copied into the boxes. Setting Text raises TextChanged, which starts another search
            // with those names.
            if ((vFrame.tb_Name.Text == "" && vFrame.tb_Surname.Text == "") && (_ds.Tables[0].Rows.Count == 1)) {
                // A null Nom or Prenom gives an empty box.
                vFrame.tb_Name.Text = Convert.ToString(_ds.Tables[0].Rows[0]["Nom"]);
                vFrame.tb_Surname.Text = Convert.ToString(_ds.Tables[0].Rows[0]["Prenom"]);
            }
            // Binds the first table, hides every column and then shows only Nom, Prenom and
            // DateNaissance. The result must therefore contain those three columns.
            vFrame.dgv_Results.DataSource = _ds.Tables[0];
            for (int i = 0; i < vFrame.dgv_Results.Columns.Count; i++)
                vFrame.dgv_Results.Columns[i].Visible = false;
            vFrame.dgv_Results.Columns["Nom"].Visible = true;
            vFrame.dgv_Results.Columns["Nom"].HeaderText = "Nom";
            vFrame.dgv_Results.Columns["Prenom"].Visible = true;
            vFrame.dgv_Results.Columns["Prenom"].HeaderText = "Prénom";
            vFrame.dgv_Results.Columns["DateNaissance"].Visible = true;
            vFrame.dgv_Results.Columns["DateNaissance"].HeaderText = "Date de naissance";
            GridColumns.FillShownColumns(vFrame.dgv_Results);
            // Stops the marquee that Event_TextChanged started, which marks the search as
            // finished.
            vFrame.tsPB_ProgressBar.Style = ProgressBarStyle.Blocks;
        }

        #region Propriétés
        /// <summary>
        /// Propriété d'accès au nom du patient
        /// </summary>
        public string Nom {
            get {
                // Returns the family-name term as given, without the wildcard added by
                // ProcessOnName.
                return vNom;
            }
            set {
                vNom = value;
            }
        }

        /// <summary>
        /// Propriété d'accès au prenom du patient
        /// </summary>
        public string Prenom {
            get {
                return vPrenom;
            }
            set {
                vPrenom = value;
            }
        }

        /// <summary>
        /// Propriété d'accès au ID du patient
        /// </summary>
        public int ID {
            get {
                // Meaningful only for objects built with the ID constructor.
                return vID;
            }
            set {
                vID = value;
            }
        }

        /// <summary>
        /// Propriété d'accès à la fenêtre
        /// </summary>
        public fr_PatientSeeker Frame {
            get {
                return vFrame;
            }
            // Only derived classes can change the frame after construction; the constructors set
            // it otherwise.
            protected set {
                vFrame = value;
            }
        }
        #endregion
    }
    #endregion
}
