// PhoenixCards (004): the patient's cards and the Gestion menu of fr_Main, through its own
// handlers and the 005 seekers and manager forms it opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using PhoenixCards.GUI;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Editors;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Each test starts on a fresh database with one patient, Marie Dupont, registered on the date
    /// set below and owing 80. fr_Main's menu handlers are invoked by name, and each window they
    /// open is answered through TestSupport.Answer.
    /// </summary>
    public class CardsTests
    {
        readonly PatientManager vPatient;

        public CardsTests()
        {
            TestSupport.FreshDatabase();
            vPatient = DataTests.NewPatient("Dupont", "Marie", Sex.Femme, new DateTime(1980, 3, 4));
            // The modification test checks that saving the patient form leaves both this date and
            // the debt of 80 unchanged.
            vPatient.DateInscription = new DateTime(2020, 1, 1);
            vPatient.Debt = 80;
            vPatient.Update();
        }

        /// <summary>
        /// Shows the main window and answers its patient seeker by picking the patient found by
        /// "dup", so the cards of Marie Dupont are loaded.
        /// </summary>
        fr_Main WithPatientLoaded()
        {
            fr_Main main = new fr_Main();
            main.Show();
            TestSupport.Answer(TestSupport.PickPatient("dup"));
            TestSupport.Call(main, "MenuClick_SeekPatient", null, EventArgs.Empty);
            return main;
        }

        /// <summary>
        /// Reads one column of the patient row, which the tests compare with what the cards wrote.
        /// </summary>
        static object Column(string column, int id)
        {
            return DataTests.Read("SELECT " + column + " FROM Patient WHERE id_Patient = " + id);
        }

        [Fact]
        public void TheSeekersShowTheirColumnsAcrossTheGrid()
        {
            TestSupport.OnUiThread(() =>
            {
                // One doctor, one drug type and one drug give each seeker a row to find.
                DoctorManager doctor = new DoctorManager();
                doctor.Nom = "House"; doctor.Prenom = "Greg"; doctor.Fax = ""; doctor.IsMedecin = true; doctor.Add();
                DrugsTypeManager type = new DrugsTypeManager();
                type.Type = "Granules"; type.Remark = ""; type.Add();
                DrugsManager drug = new DrugsManager();
                drug.Name = "Arnica"; drug.Remark = ""; drug.DrugsType = type; drug.Add();
                fr_Main main = new fr_Main();
                // The patient seeker names its search box tb_Name and the others name theirs
                // tb_Nom. The text typed is "dup" for patients, "hou" for doctors and "arn" for
                // drugs. The handler waits until the grid has a row, checks that the shown columns
                // fill it, and closes the seeker.
                Action<Form> searched = delegate(Form seeker)
                {
                    DataGridView grid = TestSupport.Field<DataGridView>(seeker, "dgv_Results");
                    bool patients = seeker is PhoenixDLL.GUI.Seekers.fr_PatientSeeker;
                    TestSupport.Field<TextBox>(seeker, patients ? "tb_Name" : "tb_Nom").Text = patients ? "dup" : seeker is PhoenixDLL.GUI.Seekers.fr_DoctorSeeker ? "hou" : "arn";
                    TestSupport.Pump(() => grid.Rows.Count > 0);
                    TestSupport.ShownColumnsFill(grid);
                    seeker.Close();
                };
                // The three answers go, in order, to the patient seeker opened from the menu, then
                // to the seekers of the doctor editor and the drugs editor.
                List<string> seen = TestSupport.Answer(searched, searched, searched);
                TestSupport.Call(main, "MenuClick_SeekPatient", null, EventArgs.Empty);
                new UIDoctorEditor().EditValue(null, new EditorService(), null);
                new UIDrugsEditor().EditValue(null, new EditorService(), null);
                // A count of three shows each seeker opened once and was answered.
                Assert.Equal(3, seen.Count);
                main.Dispose();
            });
        }

        [Fact]
        public void CardsAreSavedUndoneAndAskedForOnClosing()
        {
            TestSupport.OnUiThread(() =>
            {
                fr_Main main = WithPatientLoaded();
                // The status bar shows the first name and the upper-cased family name.
                Assert.Equal("Marie DUPONT", TestSupport.Field<ToolStripStatusLabel>(main, "tssl_Name").Text);
                RichTextBox card = TestSupport.Field<RichTextBox>(main, "tb_FicheMed");
                card.Text = "Allergie";
                TestSupport.Call(main, "MenuClick_Save", null, EventArgs.Empty);
                Assert.Equal("Allergie", Column("FicheMedicale", vPatient.IDPatient));

                card.Text = "Erreur de saisie";
                // Previous brings the cards back to what the search loaded, the empty text that
                // existed before the save.
                TestSupport.Call(main, "MenuClick_Previous", null, EventArgs.Empty);
                Assert.Equal("", card.Text);   // the cards as the search loaded them

                // Unsaved notes are offered for saving before another search loads a patient.
                card.Text = "Avant recherche";
                // Yes saves the pending notes before the seeker opens, and the pick then reloads
                // the patient. That is why both the database and the card hold the text typed
                // before the search.
                List<string> asked = TestSupport.Answer(TestSupport.Close(DialogResult.Yes), TestSupport.PickPatient("dup"));
                TestSupport.Call(main, "MenuClick_SeekPatient", null, EventArgs.Empty);
                Assert.Contains("Voulez-vous sauver les modifications réalisées?", asked[0]);
                Assert.Equal("Avant recherche", Column("FicheMedicale", vPatient.IDPatient));
                Assert.Equal("Avant recherche", card.Text);
                card.Text = "Non enregistré";
                // No discards the notes on closing, so the database keeps the earlier text.
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.No));
                main.Close();
                Assert.Contains("Voulez-vous sauver les modifications réalisées?", seen[0]);
                Assert.Equal("Avant recherche", Column("FicheMedicale", vPatient.IDPatient));
            });
        }

        [Fact]
        public void AModificationKeepsTheDebtAndTheFirstConsultation()
        {
            TestSupport.OnUiThread(() =>
            {
                fr_Main main = WithPatientLoaded();
                // The patient form is answered by setting the city and saving.
                TestSupport.Answer(TestSupport.SaveManager<PatientManager>(p => p.City = "Lyon"));
                TestSupport.Call(main, "MenuClick_Modification", null, EventArgs.Empty);
                PatientManager stored = PatientManager.Create(vPatient.IDPatient);
                Assert.Equal("Lyon", stored.City);
                // The debt and the registration date, which the city change did not touch, keep
                // their stored values.
                Assert.Equal(80, stored.Debt);
                Assert.Equal(new DateTime(2020, 1, 1), stored.DateInscription);
                main.Dispose();
            });
        }

        [Fact]
        public void TheLoadedPatientIsDeletedAfterTheQuestion()
        {
            TestSupport.OnUiThread(() =>
            {
                fr_Main main = WithPatientLoaded();
                // Yes confirms the deletion question, which names the loaded patient.
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.Yes));
                TestSupport.Call(main, "MenuClick_DelPatient", null, EventArgs.Empty);
                Assert.Contains("Voulez-vous réellement supprimer Marie DUPONT", seen[0]);
                // Reading the deleted id back yields a manager whose IDPatient is 0, and the
                // status bar reports the session as closed.
                Assert.Equal(0, PatientManager.Create(vPatient.IDPatient).IDPatient);
                Assert.Equal("Session fermée", TestSupport.Field<ToolStripStatusLabel>(main, "tssl_Name").Text);
                main.Dispose();
            });
        }

        [Fact]
        public void AnExtraCardsTitleAndVisibilityChangeItsTabAtOnce()
        {
            TestSupport.OnUiThread(() =>
            {
                fr_Main main = new fr_Main();
                TabControl tabs = TestSupport.Field<TabControl>(main, "tc_General");
                int shown = tabs.TabPages.Count;
                Options options = Options.GetInstance();
                options.IsVisible3 = true;
                options.AdditionnalTitle3 = "Ostéopathie";
                // Only the options are changed, yet the tab appears with its title at once and
                // disappears when hidden, so fr_Main follows these option changes by itself.
                Assert.Equal(shown + 1, tabs.TabPages.Count);
                Assert.Contains(System.Linq.Enumerable.Cast<TabPage>(tabs.TabPages), page => page.Text == "Ostéopathie");
                options.IsVisible3 = false;
                Assert.Equal(shown, tabs.TabPages.Count);
                main.Dispose();
            });
        }

        [Fact]
        public void TheGestionItemsAddToTheLists()
        {
            TestSupport.OnUiThread(() =>
            {
                fr_Main main = new fr_Main();
                // Five answers for the five menu clicks below, in the same order. The patient
                // needs a mutuelle to be saved, so it reuses the existing patient's one.
                TestSupport.Answer(
                    TestSupport.SaveManager<DoctorManager>(d => { d.Nom = "LEROY"; d.Prenom = "Jean"; d.Fax = ""; d.IsMedecin = true; }),
                    TestSupport.SaveManager<MutuelleManager>(m => m.Type = "MAAF"),
                    TestSupport.SaveManager<ReputationManager>(r => r.Label = "Ponctuel"),
                    TestSupport.SaveManager<DrugsTypeManager>(t => { t.Type = "Granules"; t.Remark = ""; }),
                    TestSupport.SaveManager<PatientManager>(p => { p.FamillyName = "Martin"; p.Surname = "Paul"; p.Mutuelle = vPatient.Mutuelle; }));
                TestSupport.Call(main, "MenuClick_AddDoctor", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_AddHonoraire", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_AddReput", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_AddDrugType", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_AddPatient", null, EventArgs.Empty);
                // The doctor saved with IsMedecin is found with the MedecinTraitant flag set. The
                // mutuelle is stored in the Honoraire table, and the patient's family name
                // "Martin" is stored upper-cased.
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Medecin WHERE Nom = 'LEROY' AND MedecinTraitant"));
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Honoraire WHERE Type = 'MAAF'"));
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Reputation WHERE Label = 'Ponctuel'"));
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Type_Medicament WHERE Type = 'Granules'"));
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Patient WHERE Nom = 'MARTIN'"));

                // The drug is added only once a type exists. Id 1 is the type just added to the
                // fresh database, as the query on id_Type confirms.
                TestSupport.Answer(TestSupport.SaveManager<DrugsManager>(d => { d.Name = "Arnica"; d.DrugsType = DrugsTypeManager.Create(1); }));
                TestSupport.Call(main, "MenuClick_AddDrug", null, EventArgs.Empty);
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Medicament WHERE Nom = 'Arnica' AND id_Type = 1"));
                main.Dispose();
            });
        }

        [Fact]
        public void ARequiredFieldLeftEmptyIsRefused()
        {
            TestSupport.OnUiThread(() =>
            {
                fr_Main main = new fr_Main();
                // The patient form stays open after a refusal and is answered again. The first
                // save lacks a surname, the second adds one but still lacks a mutuelle, and Cancel
                // then closes it. The drug form likewise gets a name without a type, the warning,
                // and Cancel. The warnings therefore fall at entries 1, 3 and 6.
                List<string> seen = TestSupport.Answer(
                    TestSupport.SaveManager<PatientManager>(p => p.FamillyName = "Sans"), TestSupport.Close(DialogResult.OK),
                    TestSupport.SaveManager<PatientManager>(p => p.Surname = "Mutuelle"), TestSupport.Close(DialogResult.OK), TestSupport.Close(DialogResult.Cancel),
                    TestSupport.SaveManager<DrugsManager>(d => d.Name = "Sans type"), TestSupport.Close(DialogResult.OK), TestSupport.Close(DialogResult.Cancel));
                TestSupport.Call(main, "MenuClick_AddPatient", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_AddDrug", null, EventArgs.Empty);
                Assert.Contains("Un patient ne peut être sans nom ou sans prénom!", seen[1]);
                Assert.Contains("Veuillez choisir une mutuelle", seen[3]);
                Assert.Contains("Veuillez choisir un type pour ce médicament!", seen[6]);
                // Only the fixture patient remains and no drug was stored.
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Patient"));
                Assert.Equal(0, DataTests.Read("SELECT COUNT(*) FROM Medicament"));
                main.Dispose();
            });
        }

        [Fact]
        public void TheModificationItemsChangeAnExistingEntry()
        {
            TestSupport.OnUiThread(() =>
            {
                ReputationManager reputation = new ReputationManager();
                reputation.Label = "Ponctuel"; reputation.Add();
                fr_Main main = new fr_Main();
                // PerformSelect picks the seeker's current row. Each seeker holds a single entry,
                // the reputation added here or the fixture patient's mutuelle. The manager form
                // that follows renames the picked entry.
                TestSupport.Answer(
                    delegate(Form seeker) { TestSupport.Call(seeker, "PerformSelect"); },
                    TestSupport.SaveManager<ReputationManager>(r => r.Label = "En retard"),
                    delegate(Form seeker) { TestSupport.Call(seeker, "PerformSelect"); },
                    TestSupport.SaveManager<MutuelleManager>(m => m.Type = "MACIF"));
                TestSupport.Call(main, "MenuClick_ModReput", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_ModHonoraire", null, EventArgs.Empty);
                Assert.Equal("En retard", ReputationManager.Create(reputation.ID).Label);
                Assert.Equal("MACIF", MutuelleManager.Create(vPatient.Mutuelle.ID).Type);
                main.Dispose();
            });
        }

        /// <summary>
        /// Gives the UI editors a service provider that returns itself as the editor service. It
        /// shows their seeker as a modal dialog, and its drop-down members do nothing.
        /// </summary>
        sealed class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            public object GetService(Type type) { return type == typeof(IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
        }

        [Fact]
        public void ThePropertyGridsPickersHandBackTheChosenEntry()
        {
            TestSupport.OnUiThread(() =>
            {
                ReputationManager reputation = new ReputationManager();
                reputation.Label = "Fidèle"; reputation.Add();
                DrugsTypeManager type = new DrugsTypeManager();
                type.Type = "Teintures"; type.Remark = ""; type.Add();
                // The answers, in order, select in the reputation seeker, select in the drug type
                // seeker, and cancel the next drug type seeker. The last one presses "Sans
                // Médecin" in the doctor seeker and closes it if that did not end it with OK.
                TestSupport.Answer(
                    delegate(Form seeker) { TestSupport.Call(seeker, "PerformSelect"); },
                    delegate(Form seeker) { TestSupport.Call(seeker, "PerformSelect"); },
                    TestSupport.Close(DialogResult.Cancel),
                    delegate(Form seeker)
                    {
                        TestSupport.Call(seeker, "btn_NoneDoctor_Click", null, EventArgs.Empty);
                        if (seeker.DialogResult != DialogResult.OK) seeker.Close();
                    });
                object picked = new UIReputationEditor().EditValue(null, new EditorService(), null);
                Assert.Equal("Fidèle", ((ReputationManager)picked).Label);
                picked = new UIDrugsTypeEditor().EditValue(null, new EditorService(), null);
                Assert.Equal(type.ID, ((DrugsTypeManager)picked).ID);
                DrugsTypeManager kept = new DrugsTypeManager();
                // When the seeker is cancelled, EditValue hands back the very object it was given.
                Assert.Same(kept, new UIDrugsTypeEditor().EditValue(null, new EditorService(), kept));

                // "Sans Médecin" takes the patient's doctor off, as the patient form then saves it.
                DoctorManager doctor = new DoctorManager();
                doctor.Nom = "House"; doctor.Prenom = "Greg"; doctor.Fax = ""; doctor.IsMedecin = true; doctor.Add();
                vPatient.MedecinTraitant = doctor; vPatient.Update();
                PatientManager patient = PatientManager.Create(vPatient.IDPatient);
                Assert.Equal(doctor.ID, patient.MedecinTraitant.ID);
                patient.MedecinTraitant = (DoctorManager)new UIDoctorEditor().EditValue(null, new EditorService(), patient.MedecinTraitant);
                PhoenixDLL.GUI.Managers.fr_PatientManager form = new PhoenixDLL.GUI.Managers.fr_PatientManager();
                form.Use = PhoenixDLL.GUI.Managers.Use.Modify;
                form.Manager = patient;
                // ProcessOK saves the patient in Modify use with the doctor the editor returned,
                // and reading the patient back then shows no doctor.
                TestSupport.Call(form, "ProcessOK");
                Assert.Null(PatientManager.Create(vPatient.IDPatient).MedecinTraitant);
            });
        }
    }
}
