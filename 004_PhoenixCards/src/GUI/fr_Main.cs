/*
 * Runs the main window of the patient-card application: a status bar names the loaded patient, and
 * eight rich text tabs hold that patient's notes. A patient search fills the tabs and keeps a
 * snapshot for undo. UpdateCards writes all eight texts back through an OLE DB stored query; Save,
 * Undo, the prompt before a new search and the closing prompt all call it. Three things together
 * track whether a patient is loaded and whether edits are pending: vPatientManager, vIsSaved and
 * the status label text. SetTabs shows or renames the four additional tabs from the shared Options
 * instance and runs again whenever that instance raises OptionChanged. The remaining menu items
 * open add, modify and seek dialogs for doctors, mutuelles, reputations and drugs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.GUI.Seekers;

namespace PhoenixCards.GUI
{
    public partial class fr_Main : Form
    {
        /// <summary>
        /// Jet provider prefix that ends on an opening quote; UpdateCards appends vPath and a
        /// closing quote, so a path such as C:\data\base.mdb gives Data Source="C:\data\base.mdb".
        /// </summary>
        private string vConStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"";
        private const string vFrameText = "Phoenix - Pata";
        /// <summary>
        /// True while the text boxes match what is stored; Event_FormClosing and
        /// MenuClick_SeekPatient only prompt to save when it is false.
        /// </summary>
        private bool vIsSaved = true;

        // barbarisme simili-fonctionel...
        private string vPath = Options.GetInstance().Path;

        /// <summary>
        /// The shared Options instance; SetTabs reads tab visibility and titles from it, and the
        /// constructor subscribes to its OptionChanged event.
        /// </summary>
        private Options opt = Options.GetInstance();
        /// <summary>
        /// Master list of all eight tab pages in designer order, so that SetTabs can put back a tab
        /// it removed earlier.
        /// </summary>
        private List<TabPage> vTabPage = new List<TabPage>();
        private PatientManager vPatientManager;
        /// <summary>
        /// Snapshot of the eight texts taken at the last successful patient search: slots 0 to 3
        /// hold tab 1 to tab 4, then 4 Biodynamics, 5 FicheMed, 6 Kinergetique, 7 HE.
        /// </summary>
        private string[] vPreviousState = new string[8];
        /// <summary>
        /// Starts true; the very first TextChanged raised by any of the eight boxes only clears it,
        /// and every later change marks the notes unsaved.
        /// </summary>
        private bool vIsLoading = true;

        #region Constructors
        public fr_Main()   // tout est dans le nom -> principal fichier du soft
        {
            // Must run first, because every control used below is created there.
            InitializeComponent();

            // Any later option change rebuilds the tabs through Event_OptionChanged and SetTabs.
            opt.OptionChanged += new OnOptionChangedHandler(Event_OptionChanged);

            // The pages are copied before SetTabs runs, because SetTabs clears tc_General and
            // rebuilds it from this list alone.
            foreach (TabPage _Page in tc_General.TabPages)
                vTabPage.Add(_Page);
            
            // petite condition pour widget
            SetTabs();

            // on set les menus
            tsMenu_Modification.Enabled = false;
            // Modify and delete need a loaded patient; MenuClick_SeekPatient enables them once one
            // is chosen.
            tsMenu_Supprimer.Enabled = false;
        }
        #endregion

        #region User Menu Events
        /// <summary>
        /// Met la recherche de patient dans le menu avec le menu FICHIER. 
        /// Corrige un bug de toolStrip pour bypasser la condition
        /// de recherche du toolstrip.
        /// </summary>
        private void MenuClick_SeekPatient(object sender, EventArgs e)
        {
            // Unsaved notes of the patient loaded so far are offered for saving before the search,
            // as on closing; Cancel keeps that patient.
            if (vIsSaved == false && vPatientManager != null)
            {
                DialogResult _Result = MessageBox.Show("Voulez-vous sauver les modifications réalisées?", "Attention",
                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (_Result == DialogResult.Cancel)
                    return;
                if (_Result == DialogResult.Yes)
                    UpdateCards();
            }
            fr_PatientSeeker _Seeker = new fr_PatientSeeker();

            DialogResult _DialogRes = _Seeker.ShowDialog();
            // A patient is loaded only when the dialog returns OK and the selected item has a
            // positive ID; otherwise the window keeps its current state.
            if (_DialogRes == DialogResult.OK && _Seeker.SelectedItem.IDPatient > 0)
            {
                // The label shows "Surname FamillyName"; other handlers compare it with "Session
                // fermée" to decide whether a patient is loaded.
                tssl_Name.Text = _Seeker.SelectedItem.Surname + " " +
                                 _Seeker.SelectedItem.FamillyName;
                tssl_Updated.Text = "Dernière màj: " +
                    _Seeker.SelectedItem.LastUpdate.ToShortDateString();
                tsMenu_Modification.Enabled = true;
                // The menu captions keep the name as it is now; MenuClick_Modification and
                // Click_StatusName refresh only tssl_Name.
                tsMenu_Modification.Text = "&Modification de " + tssl_Name.Text;
                tsMenu_Supprimer.Enabled = true;
                tsMenu_Supprimer.Text = "&Suppression de " + tssl_Name.Text;
                // Undo becomes available once a snapshot exists in vPreviousState.
                tsMenu_Previous.Enabled = true;

                // vPatientManager is null until a successful search, and again after a deletion,
                // which is what MenuClick_Save tests before saving.
                vPatientManager = _Seeker.SelectedItem;
                // Each box is filled and its slot in vPreviousState receives the same value.
                // Setting the texts raises TextChanged, which marks the notes unsaved until the
                // reset below.
                CardsInfo _Info = _Seeker.CardsInfo;
                tb_1.Text = _Info.Tab1;
                vPreviousState[0] = _Info.Tab1;
                tb_2.Text = _Info.Tab2;
                vPreviousState[1] = _Info.Tab2;
                tb_3.Text = _Info.Tab3;
                vPreviousState[2] = _Info.Tab3;
                tb_4.Text = _Info.Tab4;
                vPreviousState[3] = _Info.Tab4;
                tb_Biodynamics.Text = _Info.Biodynamics;
                vPreviousState[4] = _Info.Biodynamics;
                tb_FicheMed.Text = _Info.Cards;
                vPreviousState[5] = _Info.Cards;
                tb_Kinergetique.Text = _Info.Kinergetique;
                vPreviousState[6] = _Info.Kinergetique;
                tb_HE.Text = _Info.HE;
                vPreviousState[7] = _Info.HE;
                // The notes are as stored: nothing to save until they change.
                vIsSaved = true;
            } 
        }
        /// <summary>
        /// Click du menu options
        /// </summary>
        private void MenuClick_Options(object sender, EventArgs e)
        {
            // The tabs are not refreshed here; SetTabs runs only from the constructor and from
            // Event_OptionChanged.
            fr_Options _Opt = new fr_Options();
            _Opt.ShowDialog();
        }
        /// <summary>
        /// Click du menu annuler modifs
        /// </summary>
        private void MenuClick_Previous(object sender, EventArgs e)
        {
            // The snapshot dates from the last search, not from the last save, because saving
            // never updates vPreviousState.
            tb_1.Text           = vPreviousState[0];
            tb_2.Text           = vPreviousState[1];
            tb_3.Text           = vPreviousState[2];
            tb_4.Text           = vPreviousState[3];
            tb_Biodynamics.Text = vPreviousState[4];
            tb_FicheMed.Text    = vPreviousState[5];
            tb_Kinergetique.Text = vPreviousState[6];
            tb_HE.Text          = vPreviousState[7];
            // The restored texts go straight to the database; the menu item is enabled only after
            // a search that loaded a patient with a positive ID.
            UpdateCards();
            // Left false after the write, so a new search or closing the window still asks about
            // saving.
            vIsSaved = false;
        }
        /// <summary>
        /// Click du menu quitter
        /// </summary>
        private void MenuClick_Quit(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Event_FormClosing still offers to save pending edits.
            this.Close();
        }
        /// <summary>
        /// Click du menu dans <b>Fichier -> Modification de *</b>
        /// </summary>
        private void MenuClick_Modification(object sender, EventArgs e)
        {
            // "Session fermée" is the label's designer text and the text deletion puts back, so it
            // stands for "no patient loaded".
            if (tssl_Name.Text != "Session fermée" && vPatientManager.IDPatient > 0)
            {
                fr_PatientManager Frm = new fr_PatientManager();
                // Only the height is forced, to 600; the dialog keeps its own width.
                Frm.Size = new System.Drawing.Size(Frm.Size.Width, 600);
                Frm.Manager = vPatientManager;
                Frm.Use = Use.Modify;
                Frm.Text = "Gestion de patient...";
                Frm.ShowDialog();

                // The label is refreshed whatever the dialog returns, from the manager's ToString.
                tssl_Name.Text = Frm.Manager.ToString();
            }
        }
        /// <summary>
        /// Click du menu ajouter un patient
        /// </summary>
        private void MenuClick_AddPatient(object sender, EventArgs e)
        {
            // No Manager is assigned here, and the new patient is not loaded into the main window
            // afterwards.
            fr_PatientManager Frm = new fr_PatientManager();
            Frm.Use  = Use.Add;
            Frm.Size = new System.Drawing.Size(Frm.Size.Width, 600);
            Frm.Text = "Gestion de patient...";
            Frm.ShowDialog();
        }
        /// <summary>
        /// Click du menu
        /// Supprimer le patient en cours
        /// </summary>
        private void MenuClick_DelPatient(object sender, EventArgs e)
        {
            if (tssl_Name.Text != "Session fermée" && vPatientManager.IDPatient > 0)
            {
                DialogResult _Dialog;
                // The question names the patient from the status label; the deletion only goes
                // ahead on Yes.
                _Dialog = MessageBox.Show("Voulez-vous réellement supprimer " + tssl_Name.Text + " et tous ses rendez-vous, photos, fiches médicales?",
                                           "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Only IDPatient is copied onto a fresh PatientManager, and that object performs
                // the delete.
                PatientManager _Patient = new PatientManager();
                _Patient.IDPatient = this.vPatientManager.IDPatient;
                if (_Dialog == DialogResult.Yes)
                {
                    _Patient.Delete();
                    // After deletion the text boxes still show the deleted patient's notes, but
                    // no patient is loaded: they are neither saved nor undone.
                    tssl_Name.Text = "Session fermée";
                    // Modify, delete and undo are disabled again, as at start-up.
                    tsMenu_Supprimer.Enabled = false;
                    tsMenu_Modification.Enabled = false;
                    tsMenu_Previous.Enabled = false;
                    vPatientManager = null;
                    vIsSaved = true;
                }
            }
        }
        /// <summary>
        ///  click du menu enregistrer
        /// </summary>
        private void MenuClick_Save(object sender, EventArgs e)
        {
            try
            {
                // With no patient loaded, only an information message is shown. UpdateCards can
                // still throw NotSelectedException when the ID is not positive, and the catch
                // below shows it.
                if (this.vPatientManager != null)
                {
                    this.UpdateCards();
                    this.vIsSaved = true;
                    // Shows today's local date; UpdateCards stores DateTime.Now as _MAJ at the
                    // same moment.
                    this.tssl_Updated.Text = "Dernière maj: " + DateTime.Now.ToShortDateString();
                }
                else
                    MessageBox.Show("Veuillez selectionnner un patient avant d'enregistrer!", "Information", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (NotSelectedException NSEx)
            {
                // Only NotSelectedException is handled here; its message is shown as an error.
                MessageBox.Show(NSEx.Message, "Erreur",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fenetre à propos...
        /// </summary>
        private void MenuClick_APropos(object sender, EventArgs e)
        {
            fr_About _Frm = new fr_About();
            _Frm.ShowDialog();
        }
        /// <summary>
        /// Ajouter un type de médicament
        /// </summary>
        private void MenuClick_AddDrugType(object sender, EventArgs e)
        {
            // A new, empty DrugsTypeManager with Use.Add makes the dialog create a type rather
            // than edit one.
            fr_DrugsTypeManager _Type = new fr_DrugsTypeManager();
            _Type.Manager = new DrugsTypeManager();
            _Type.Use = Use.Add;
            _Type.ShowDialog();
        }
        #endregion

        #region Default Events
        /// <summary>
        /// Click sur le status bar qui affiche le nom de la personne ainsi que l'heure dernier modif,
        /// on l'utilise comme un bouton...
        /// </summary>
        private void Click_StatusName(object sender, EventArgs e)
        {
            // gestion du patient
            if (tssl_Name.Text != "Session fermée" && vPatientManager.IDPatient > 0)
            {
                // Same patient dialog as MenuClick_Modification, opened by clicking the status
                // label.
                fr_PatientManager Frm = new fr_PatientManager();
                Frm.Size = new System.Drawing.Size(Frm.Size.Width, 600);
                Frm.Manager = vPatientManager;
                Frm.Use = Use.Modify;
                Frm.Text = "Gestion de patient...";
                Frm.ShowDialog();

                tssl_Name.Text = Frm.Manager.ToString();
                // Unlike MenuClick_Modification, this handler also refreshes the date label from
                // the manager's LastUpdate.
                tssl_Updated.Text = "Dernière màj " + Frm.Manager.LastUpdate.ToShortDateString();
            }
        }
        /// <summary>
        /// Si un texte à changé, il passe la valeur de la
        /// variable vIsSave a false...
        /// </summary>
        private void Event_TextChanged(object sender, EventArgs e)
        {
            // Shared by all eight rich text boxes, so an edit in any tab marks the whole record
            // unsaved.
            if (vIsLoading)
                vIsLoading = false;
            else
                vIsSaved = false;
        }
        /// <summary>
        /// Demande une confirmation avant sortie, envoi la requete
        /// pour update le fichier vers MSAccess...
        /// </summary>
        private void Event_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and then lets the window close, No closes without saving, and Cancel keeps
            // the window open.
            if (vIsSaved == false)
            {
                DialogResult _Result = MessageBox.Show("Voulez-vous sauver les modifications réalisées?", "Attention",
                                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (_Result == DialogResult.Yes)
                {
                    // If the save fails with NotSelectedException, the error is shown and the
                    // window still closes, since e.Cancel stays false.
                    try { UpdateCards(); }
                    catch (NotSelectedException NSEx)
                    {
                        MessageBox.Show(NSEx.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (_Result == DialogResult.Cancel)
                {
                        // Setting Cancel stops the close that Close or the title bar started.
                        e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Remet les tabs à jour quand les options changent
        /// </summary>
        private void Event_OptionChanged(object sender, EventArgs e)
        {
            // Rebuilds the tabs whenever the shared Options instance raises OptionChanged.
            this.SetTabs();
        }
        #endregion

        #region Menu Gestion Events
        /// <summary>
        /// Each add handler gives its dialog a new, empty manager and Use.Add, and reads nothing
        /// back afterwards.
        /// </summary>
        private void MenuClick_AddReput(object sender, EventArgs e)
        {
            fr_ReputationManager _Frm = new fr_ReputationManager();
            _Frm.Manager = new ReputationManager();
            _Frm.Text = "Gestion des réputations...";
            _Frm.Use = Use.Add;
            _Frm.ShowDialog();
        }
        private void MenuClick_AddHonoraire(object sender, EventArgs e)
        {
            fr_MutuelleManager _Frm = new fr_MutuelleManager();
            _Frm.Manager = new MutuelleManager();
            _Frm.Text = "Gestion des mutuelles...";
            _Frm.Use = Use.Add;
            _Frm.ShowDialog();
        }
        private void MenuClick_AddDoctor(object sender, EventArgs e)
        {
            fr_DoctorManager _Frm = new fr_DoctorManager();
            _Frm.Manager = new DoctorManager();
            _Frm.Text = "Gestion des médecins...";
            _Frm.Use = Use.Add;
            // The doctor dialog is sized explicitly, both when adding here and when modifying
            // below.
            _Frm.Size = new System.Drawing.Size(327, 381);
            _Frm.ShowDialog();
        }
        private void MenuClick_AddDrug(object sender, EventArgs e)
        {
            fr_DrugsManager _Frm = new fr_DrugsManager();
            _Frm.Manager = new DrugsManager();
            _Frm.Text = "Gestion des médicaments";
            _Frm.Use = Use.Add;
            _Frm.ShowDialog();
        }
        private void MenuClick_ModHonoraire(object sender, EventArgs e)
        {
            fr_MutuelleSeeker _Seeker = new fr_MutuelleSeeker();
            // The add button is hidden so the seeker can only pick an existing mutuelle, which
            // then opens for editing in Modify mode.
            _Seeker.btn_Add.Visible = false;
            DialogResult _Dialog = _Seeker.ShowDialog();
            if (_Dialog == DialogResult.OK)
            {
                fr_MutuelleManager _Frm = new fr_MutuelleManager();
                _Frm.Manager = _Seeker.SelectedItem;
                _Frm.Text = "Gestion des mutuelles...";
                _Frm.Use = Use.Modify;
                _Frm.ShowDialog();
            }
        }
        private void MenuClick_ModReput(object sender, EventArgs e)
        {
            fr_ReputationSeeker _Seeker = new fr_ReputationSeeker();
            // Same pattern as MenuClick_ModHonoraire: pick an existing reputation, then edit it in
            // Modify mode.
            _Seeker.btn_Add.Visible = false;
            DialogResult _Dialog = _Seeker.ShowDialog();
            if (_Dialog == DialogResult.OK)
            {
                fr_ReputationManager _Frm = new fr_ReputationManager();
                _Frm.Manager = _Seeker.SelectedItem;
                _Frm.Text = "Gestion des réputations...";
                _Frm.Use = Use.Modify;
                _Frm.ShowDialog();
            }
        }
        private void MenuClick_ModifyDoctor(object sender, EventArgs e)
        {
            fr_DoctorSeeker _Seeker = new fr_DoctorSeeker();
            // The "no doctor" choice is hidden so that a real doctor is always selected for
            // editing.
            _Seeker.btn_NoneDoctor.Visible = false;
            DialogResult _Dialog = _Seeker.ShowDialog();
            if (_Dialog == DialogResult.OK)
            {
                fr_DoctorManager _Frm = new fr_DoctorManager();
                _Frm.Manager = _Seeker.SelectedItem;
                _Frm.Text = "Gestion des médecins...";
                _Frm.Use = Use.Modify;
                _Frm.Size = new System.Drawing.Size(327, 381);
                _Frm.ShowDialog();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns true after the update runs; when no patient with a positive ID is loaded, it
        /// throws NotSelectedException instead, which callers catch.
        /// </summary>
        protected bool UpdateCards()
        {
            if (vPatientManager != null && vPatientManager.IDPatient > 0)
            {
                // vPath is read once, when the form is created, so later changes through Options
                // do not reach this string.
                string _Constr = vConStr + vPath;
                _Constr += "\"";
                OleDbConnection _Conn = new OleDbConnection(_Constr);
                // OleDb binds parameters by position, so the order of the Add calls below must
                // match the parameter order of the stored query UPDATE_FicheMedicale.
                OleDbCommand _Cmd = new OleDbCommand("UPDATE_FicheMedicale", _Conn);
                _Cmd.CommandType = CommandType.StoredProcedure;
                // The patient ID selects the row; the eight note texts follow, in an order that
                // differs from vPreviousState.
                _Cmd.Parameters.Add("_ID", OleDbType.Integer).Value = vPatientManager.IDPatient;
                _Cmd.Parameters.Add("_FicheMedicale", OleDbType.Variant).Value = tb_FicheMed.Text;
                _Cmd.Parameters.Add("_Biodynamics", OleDbType.Variant).Value = tb_Biodynamics.Text;
                _Cmd.Parameters.Add("_HE", OleDbType.Variant).Value = tb_HE.Text;
                _Cmd.Parameters.Add("_Kinergetique", OleDbType.Variant).Value = tb_Kinergetique.Text;
                _Cmd.Parameters.Add("_FICHE_SUPPL_1", OleDbType.Variant).Value = tb_1.Text;
                _Cmd.Parameters.Add("_FICHE_SUPPL_2", OleDbType.Variant).Value = tb_2.Text;
                _Cmd.Parameters.Add("_FICHE_SUPPL_3", OleDbType.Variant).Value = tb_3.Text;
                _Cmd.Parameters.Add("_FICHE_SUPPL_4", OleDbType.Variant).Value = tb_4.Text;
                // The update time is the local clock at the moment of saving.
                _Cmd.Parameters.Add("_MAJ", OleDbType.Date).Value = DateTime.Now;
                // The connection is opened only after every parameter is set and closed right
                // after the update; if ExecuteNonQuery throws, it is closed all the same and the
                // exception reaches the caller.
                _Conn.Open();
                try { _Cmd.ExecuteNonQuery(); }
                finally { _Conn.Close(); }
                return true;
            }
            else
                throw new NotSelectedException("Aucun patient de selectionné");
        }
        /// <summary>
        /// Gere les apparition/disparition des tabs
        /// </summary>
        protected void SetTabs()
        {
            // The tab control is emptied and refilled from vTabPage, so a tab hidden earlier can
            // reappear.
            tc_General.TabPages.Clear();
            foreach (TabPage _Page in this.vTabPage)
                tc_General.TabPages.Add(_Page);

            // The four fixed tabs are always shown. Each additional tab is either removed by its
            // designer Name or renamed with its configured title.
            if (opt.IsVisible1 == false)
                tc_General.TabPages.RemoveByKey("tab_1");
            else
                tc_General.TabPages["tab_1"].Text = opt.AdditionnalTitle1;

            if (opt.IsVisible2 == false)
                tc_General.TabPages.RemoveByKey("tab_2");
            else
                tc_General.TabPages["tab_2"].Text = opt.AdditionnalTitle2;

            if (opt.IsVisible3 == false)
                tc_General.TabPages.RemoveByKey("tab_3");
            else
                tc_General.TabPages["tab_3"].Text = opt.AdditionnalTitle3;

            if (opt.IsVisible4 == false)
                tc_General.TabPages.RemoveByKey("tab_4");
            else
                tc_General.TabPages["tab_4"].Text = opt.AdditionnalTitle4;
        }
        #endregion

        #region Menu Debug Events
        /// <summary>
        /// The Debug menu is hidden in the designer, so these handlers run only if that menu is
        /// made visible.
        /// </summary>
        private void MenuClick_DoctorSeeking(object sender, EventArgs e)
        {
            fr_DoctorSeeker _Seek = new fr_DoctorSeeker();
            _Seek.ShowDialog();
        }
        private void MenuClick_Reputation(object sender, EventArgs e)
        {
            fr_ReputationSeeker _Reput = new fr_ReputationSeeker();
            DialogResult _Dialog = _Reput.ShowDialog();
            // Shows the chosen reputation's ToString text in a plain message box.
            if (_Dialog == DialogResult.OK)
                MessageBox.Show(_Reput.SelectedItem.ToString());
        }
        private void MenuClick_Honoraire(object sender, EventArgs e)
        {
            fr_MutuelleSeeker _Mut = new fr_MutuelleSeeker();
            DialogResult _Dialog = _Mut.ShowDialog();
            if (_Dialog == DialogResult.OK)
                MessageBox.Show(_Mut.SelectedItem.ToString());
        }
        private void MenuClick_Photos(object sender, EventArgs e)
        {
            // Both photo items only display a message; they open no form.
            MessageBox.Show("Non, il n'y a plus de menu d'ajout de photo dans le mode DEBUG!", "Debug Folie", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void MenuClick_ViewPicture(object sender, EventArgs e)
        {
            MessageBox.Show("Non, il n'y a plus de menu d'ajout de photo dans le mode DEBUG!", "Debug Folie",
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void MenuClick_NewPatientSeeker(object sender, EventArgs e)
        {
            // Opens the patient seeker alone; the choice is not loaded into the main window,
            // unlike MenuClick_SeekPatient.
            fr_PatientSeeker _Patient = new fr_PatientSeeker();
            _Patient.ShowDialog();
        }
        private void MenuClick_NewDoctorSeeker(object sender, EventArgs e)
        {
            fr_DoctorSeeker _Doctor = new fr_DoctorSeeker();
            _Doctor.ShowDialog();
        }
        private void MenuClick_NewTypeDrugSeeker(object sender, EventArgs e)
        {
            fr_DrugsTypeSeeker _Type = new fr_DrugsTypeSeeker();
            _Type.ShowDialog();
        }
        private void MenuClick_NewMutuelle(object sender, EventArgs e)
        {
            fr_MutuelleSeeker _Type = new fr_MutuelleSeeker();
            _Type.ShowDialog();
        }
        private void MenuClick_NewReputation(object sender, EventArgs e)
        {
            fr_ReputationSeeker _Type = new fr_ReputationSeeker();
            _Type.ShowDialog();
        }
        private void MenuClick_SeekDrugs(object sender, EventArgs e)
        {
            // Opens the drug seeker and ignores its result.
            fr_DrugsSeeker _Drug = new fr_DrugsSeeker();
            _Drug.ShowDialog();
        }
        #endregion
    }
}
