using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;
using PhoenixDLL.Class;
using PhoenixDLL.Print;

namespace PhoenixPrescription.GUI
{
    public partial class fr_Main : Form
    {

        #region Variables

        private PatientManager vPatientManager = new PatientManager();
        private PrescriptionManager vPrescriptionManager = new PrescriptionManager();
        private List<PrescriptionManager> vPrescriptionList = new List<PrescriptionManager>();

        //Manager de base de données
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        PrescriptionPrint vPrescriptionPrint = new PrescriptionPrint();

        #endregion

        #region constructeurs

        /// <summary>
        /// Initialise les variables et affiche les infos nécéssaires pour le déroulement d'une prescription
        /// </summary>
        public fr_Main()
        {
            InitializeComponent();

            // Until a patient is chosen, the detail labels are hidden and drug selection is
            // disabled, so no prescription can be started without a patient.
            SetLabelsVisible(false);
            // Cleared because the designer text "Aucun" would otherwise show once the labels
            // become visible.
            lbl_Medicament.Text = "";
        }

        #endregion

        #region evenements

        /// <summary>
        /// Affiche les options
        /// </summary>
        private void MenuClick_Options(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.fr_Options frOptions = new PhoenixDLL.GUI.fr_Options();
            frOptions.ShowDialog();
        }

        /// <summary>
        /// Sélectionnne un patient à l'aide de la GUI fr_PatientSeeker()
        /// </summary>
        private void MenuClick_SelectPatient(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_PatientSeeker frPatientSeeker = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            DialogResult returnDialog = frPatientSeeker.ShowDialog();
            //Si l'utilisateur a appuyé sur OK dans la GUI fr_PatientSeeker
            if (returnDialog == DialogResult.OK)
            {
                // This becomes the patient attached to every prescription created afterwards in
                // MenuClick_SelectDrug.
                vPatientManager = frPatientSeeker.SelectedItem;//Attribue le patient sélectionné

                tsMenu_SelectionMedic.Enabled = true;

                SetLabelsVisible(true);

                // Changing patient empties the session list and the grid, so prescriptions of the
                // previous patient are neither shown nor printed with the new one.
                vPrescriptionList.Clear();
                dgv_Prescription.DataSource = null;
                // A drug picked for the previous patient is not added for this one: a new drug
                // must be picked.
                lbl_Medicament.Text = "";
                btn_Accepter.Enabled = false;
                tsMenu_AddPrescription.Enabled = false;

                #region Affichage

                //Si le sexe du patient est Homme
                if (frPatientSeeker.SelectedItem.Sex == PhoenixDLL.Class.Managers.Sex.Homme)
                    lbl_Nom.Text = "Monsieur ";
                else
                    lbl_Nom.Text = "Madame ";

                lbl_Nom.Text += frPatientSeeker.SelectedItem.ToString();//Nom + Prénom

                //Affiche la date de naissance de la manière la plus longue possible
                lbl_DateOfBirth.Text = "Date de naissance: " + frPatientSeeker.SelectedItem.DateOfBirth.ToLongDateString();
                lbl_Address.Text = "Adresse: " + frPatientSeeker.SelectedItem.Address;
                lbl_City.Text = "Ville: " + frPatientSeeker.SelectedItem.ZipCode + " " + frPatientSeeker.SelectedItem.City;

                //Affiche le nombre total de prescription d'un patient
                int nbPrescription = Convert.ToInt32(SqlManager.ExecuteScalar("SELECT COUNT(*) FROM Prescription WHERE id_Patient = " + frPatientSeeker.SelectedItem.IDPatient));
                lbl_Prescriptions.Text = "Total des prescriptions: " + nbPrescription;

                // LastUpdate is shown as the last visit date.
                lbl_LastUpdate.Text = "Dernière visite: " + frPatientSeeker.SelectedItem.LastUpdate.ToShortDateString();
                lbl_Medic.Text = "Médecin traitant: " + frPatientSeeker.SelectedItem.MedecinTraitant;
                lbl_Homeo.Text = "Homéopathe: " + frPatientSeeker.SelectedItem.Homeopathe;
                #endregion
            }
        }

        /// <summary>
        /// Sélectionne un médicament à l'aide de Fr_DrugsSeeker()
        /// </summary>
        private void MenuClick_SelectDrug(object sender, EventArgs e)
        {
            // The remark box is emptied at each new drug pick, so a remark is only kept for the
            // prescription it was typed for.
            tb_Remarks.Text = "";

            //Ouvre le fr_DrugsSeeker
            PhoenixDLL.GUI.Seekers.fr_DrugsSeeker frDrugsSeeker = new PhoenixDLL.GUI.Seekers.fr_DrugsSeeker();
            DialogResult returnDialog = frDrugsSeeker.ShowDialog();
            //Si une sélection a été faits
            if (returnDialog == DialogResult.OK)
            {
                // Adding a prescription is only possible after a drug has been chosen; both the
                // button and the menu entry are enabled together.
                btn_Accepter.Enabled = true;
                tsMenu_AddPrescription.Enabled = true;

                // A fresh instance is created on every pick. The previous one is already held in
                // vPrescriptionList, and reusing it would change an entry that has already been
                // added.
                vPrescriptionManager = new PrescriptionManager();

                vPrescriptionManager.PatientManager = vPatientManager;
                vPrescriptionManager.DrugsManager = frDrugsSeeker.SelectedItem;
                // The prescription is dated the day of the drug selection, without a time part.
                vPrescriptionManager.Date = DateTime.Today;

                lbl_Medicament.Text = vPrescriptionManager.DrugsManager.ToString();
            }
        }

        /// <summary>
        /// Ajoute la prescription dans la liste et affiche le tout dans le DataGridView
        /// </summary>
        private void MenuClick_AddPrescription(object sender, EventArgs e)
        {
            // The remark is read at add time, so edits made after the drug was selected are kept.
            vPrescriptionManager.Remark = tb_Remarks.Text;

            vPrescriptionManager.Add();
            vPrescriptionList.Add(vPrescriptionManager);
            // Mono keeps the list's current position across the rebinding, also after another
            // patient emptied the list: its currency manager is refreshed to the rows there are.
            ((CurrencyManager)BindingContext[vPrescriptionList]).Refresh();
            // A List<T> raises no change notifications, so the grid only shows the added item if
            // the source is cleared and then reassigned.
            dgv_Prescription.DataSource = null;
            dgv_Prescription.Rows.Clear();
            dgv_Prescription.DataSource = vPrescriptionList;

            // Every rebind regenerates one column per public property, so the hiding must be
            // redone after each assignment of DataSource.
            ShowPrescriptionColumns();

            lbl_Medicament.Text = "";
            // Once added, the current prescription cannot be added a second time until another
            // drug is selected.
            btn_Accepter.Enabled = false;
            tsMenu_AddPrescription.Enabled = false;
        }

        /// <summary>
        /// Ouvre le frDrugsManager() pour ouvrir un nouveau médicament
        /// </summary>
        private void MenuClick_AddDrug(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Managers.fr_DrugsManager frDrugsManager = new PhoenixDLL.GUI.Managers.fr_DrugsManager();
            // A new empty DrugsManager is given in ADD mode so the form starts blank.
            frDrugsManager.Manager = new PhoenixDLL.Class.Managers.DrugsManager();
            frDrugsManager.Use = PhoenixDLL.GUI.Managers.Use.Add;
            // Only the width is forced to 600; the form's designed height is kept.
            frDrugsManager.Size = new Size(600, frDrugsManager.Size.Height);
            frDrugsManager.ShowDialog();
        }

        /// <summary>
        /// Ouvre le frDrugsManager() pour ouvrir le médicament pour le modifier
        /// </summary>
        private void MenuClick_ModifyDrug(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_DrugsSeeker frDrugsSeeker = new PhoenixDLL.GUI.Seekers.fr_DrugsSeeker();
            DialogResult returnDialog = frDrugsSeeker.ShowDialog();

            if (returnDialog == DialogResult.OK)
            {
                PhoenixDLL.GUI.Managers.fr_DrugsManager frDrugsManager = new PhoenixDLL.GUI.Managers.fr_DrugsManager();
                frDrugsManager.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                frDrugsManager.Size = new Size(600, frDrugsManager.Size.Height);

                // The selected drug object is passed as it is, and the manager form edits it in
                // MODIFY mode.
                frDrugsManager.Manager = frDrugsSeeker.SelectedItem;
                frDrugsManager.ShowDialog();
            }
        }

        /// <summary>
        /// Ouvre le frPatientManager() pour ajouter le patient
        /// </summary>
        private void MenuClick_AddPatient(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Managers.fr_PatientManager frPatientManager = new PhoenixDLL.GUI.Managers.fr_PatientManager();
            // Only the height is forced to 600; the form's designed width is kept.
            frPatientManager.Size = new Size(frPatientManager.Size.Width, 600);
            frPatientManager.Use = PhoenixDLL.GUI.Managers.Use.Add;
            frPatientManager.ShowDialog();
        }

        /// <summary>
        /// Ouvre le frPatientManager() pour modifier le patient
        /// </summary>
        private void MenuClick_ModifyPatient(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_PatientSeeker frPatientSeeker = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            DialogResult returnDialog = frPatientSeeker.ShowDialog();
            if (returnDialog == DialogResult.OK)
            {
                PhoenixDLL.GUI.Managers.fr_PatientManager frPatientManager = new PhoenixDLL.GUI.Managers.fr_PatientManager();
                frPatientManager.Manager = frPatientSeeker.SelectedItem;
                frPatientManager.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                frPatientManager.Size = new Size(frPatientManager.Size.Width, 600);
                frPatientManager.ShowDialog();
            }
        }

        private void MenuClick_PrintPreview(object sender, EventArgs e)
        {
            // The printer receives a reference to the same session list, so later additions or
            // deletions are reflected on the next preview.
            vPrescriptionPrint.PrescriptionList = vPrescriptionList;
            ppd_PrintPreview.Document = vPrescriptionPrint.Document;
            ppd_PrintPreview.ShowDialog();
        }

        private void MenuClick_SetupPrinter(object sender, EventArgs e)
        {
            PrintDialog pdPrintDialog = new PrintDialog();
            DialogResult drResult = pdPrintDialog.ShowDialog();

            if (drResult == DialogResult.OK)
            {
                // The list and the chosen printer settings are kept on vPrescriptionPrint, which
                // the preview reuses.
                vPrescriptionPrint.PrescriptionList = vPrescriptionList;
                vPrescriptionPrint.Document.PrinterSettings = pdPrintDialog.PrinterSettings;
            }
        }

        private void MenuClick_ModificationPrescription(object sender, EventArgs e)
        {
            // This guard keeps the context menu from doing anything on an empty grid or when no
            // row is selected.
            if (dgv_Prescription.Rows.Count >= 1 && dgv_Prescription.SelectedRows.Count >= 1)
            {
                // Rows are generated from vPrescriptionList in list order, and the grid allows
                // only column reordering, so the selected row index is also the list index.
                PrescriptionManager prescriptionManager = vPrescriptionList[dgv_Prescription.SelectedRows[0].Index];

                PhoenixDLL.GUI.Managers.fr_PrescriptionManager frPrescriptionManager = new PhoenixDLL.GUI.Managers.fr_PrescriptionManager();
                frPrescriptionManager.Manager = prescriptionManager;
                frPrescriptionManager.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                frPrescriptionManager.Text = "Modification d'une réputation";
                frPrescriptionManager.ShowDialog();
            }
        }

        private void MenuClick_SuppressionPrescription(object sender, EventArgs e)
        {
            // This guard keeps the context menu from doing anything on an empty grid or when no
            // row is selected.
            if (dgv_Prescription.Rows.Count >= 1 && dgv_Prescription.SelectedRows.Count >= 1)
            {
                int index = dgv_Prescription.SelectedRows[0].Index;
                // The prescription is described in the confirmation message so the user sees which
                // entry will be removed.
                DialogResult returnDialog = MessageBox.Show("Voulez-vous supprimer cette prescription?\r\n" + vPrescriptionList[index].ToString(), "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (returnDialog == DialogResult.Yes)
                {
                    // The grid is unbound before the removal so it never reads an index that no
                    // longer exists in the list.
                    dgv_Prescription.DataSource = null;

                    // Delete runs before RemoveAt because both use the same index; reversing them
                    // would delete the next prescription instead.
                    vPrescriptionList[index].Delete();
                    vPrescriptionList.RemoveAt(index);
                    // Mono keeps the list's current position across the rebinding: its currency
                    // manager is refreshed so that the position stays within the rows left.
                    ((CurrencyManager)BindingContext[vPrescriptionList]).Refresh();

                    //Affichage 
                    dgv_Prescription.DataSource = vPrescriptionList;

                    // Rebinding regenerated the columns, so the same visibility and order rules as
                    // on add are applied again.
                    ShowPrescriptionColumns();
                }
            }
        }

        private void MenuClick_APropos(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.fr_About frAbout = new PhoenixDLL.GUI.fr_About();
            frAbout.ShowDialog();
        }

        private void MenuClick_HistoriquePatient(object sender, EventArgs e)
        {
            PhoenixDLL.GUI.Seekers.fr_PatientSeeker frSelectPatient = new PhoenixDLL.GUI.Seekers.fr_PatientSeeker();
            DialogResult returnDialog = frSelectPatient.ShowDialog();

            if (returnDialog == DialogResult.OK)
            {
                fr_HistoriquePatient frHisto = new fr_HistoriquePatient();
                frHisto.PatientManager = frSelectPatient.SelectedItem;
                frHisto.ShowDialog();
            }
        }

        #endregion

        #region Fonctions privées

        /// <summary>
        /// Montre seulement le médicament et la remarque des colonnes générées par la liaison
        /// </summary>
        private void ShowPrescriptionColumns()
        {
            // Mono names a generated column after the property's DisplayName: the columns are
            // named after their properties again, as the lookups below expect, and keep their
            // headers.
            for (int i = 0; i < dgv_Prescription.Columns.Count; i++)
            {
                dgv_Prescription.Columns[i].HeaderText = dgv_Prescription.Columns[i].HeaderText;
                dgv_Prescription.Columns[i].Name = dgv_Prescription.Columns[i].DataPropertyName;
                dgv_Prescription.Columns[i].Visible = false;
            }

            // Only the drug and the remark are shown. DisplayIndex puts the drug in the first
            // column whatever order the properties are declared in.
            dgv_Prescription.Columns["DrugsManager"].Visible = true;
            dgv_Prescription.Columns["DrugsManager"].DisplayIndex = 0;
            dgv_Prescription.Columns["Remark"].Visible = true;
            dgv_Prescription.Columns["Remark"].DisplayIndex = 1;
        }

        /// <summary>
        /// Met les labels visible
        /// </summary>
        /// <param name="_IsVisible"></param>
        private void SetLabelsVisible(bool _IsVisible)
        {
            // Drug selection is enabled and disabled together with the patient labels, because it
            // needs a selected patient.
            btn_SelectMedic.Enabled = _IsVisible;
            tsMenu_SelectionMedic.Enabled = _IsVisible;
            lbl_Address.Visible = _IsVisible;
            lbl_City.Visible = _IsVisible;
            lbl_DateOfBirth.Visible = _IsVisible;
            lbl_Homeo.Visible = _IsVisible;
            lbl_LastUpdate.Visible = _IsVisible;
            lbl_Medic.Visible = _IsVisible;
            lbl_Medicament.Visible = _IsVisible;
            lbl_Nom.Visible = _IsVisible;
            lbl_Prescriptions.Visible = _IsVisible;
        }

        #endregion
    }
}
