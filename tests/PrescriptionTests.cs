// PhoenixPrescription (008): the prescriptions window, through its own handlers, and the sheet
// PrescriptionPrint lays out.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Print;
using Xunit;

namespace Phoenix.Tests
{
    public class PrescriptionTests
    {
        readonly PatientManager vPatient;

        public PrescriptionTests()
        {
            // Each test gets a fresh database with one patient, one drug type "Granules" and one
            // drug "Arnica" of that type. Later code loads both by id 1, which relies on them
            // being the first rows added.
            TestSupport.FreshDatabase();
            vPatient = DataTests.NewPatient("Dupont", "Marie", Sex.Femme, new DateTime(1980, 3, 4));
            DrugsTypeManager type = new DrugsTypeManager();
            // Remark is set to an empty string before Add on both managers.
            type.Type = "Granules"; type.Remark = ""; type.Add();
            DrugsManager drug = new DrugsManager();
            drug.Name = "Arnica"; drug.Remark = ""; drug.DrugsType = type; drug.Add();
        }

        /// <summary>
        /// Opens the window, picks the patient and adds one prescription with the given remark.
        /// </summary>
        static PhoenixPrescription.GUI.fr_Main WithPrescription(string remark)
        {
            PhoenixPrescription.GUI.fr_Main main = new PhoenixPrescription.GUI.fr_Main();
            main.Show();
            TestSupport.Answer(TestSupport.PickPatient("dup"));
            TestSupport.Call(main, "MenuClick_SelectPatient", null, EventArgs.Empty);
            AddPrescription(main, remark);
            return main;
        }

        static void AddPrescription(PhoenixPrescription.GUI.fr_Main main, string remark)
        {
            // PickFirst types "arn" into the search dialog's tb_Nom and takes the first match,
            // which here can only be Arnica.
            TestSupport.Answer(TestSupport.PickFirst("tb_Nom", "arn"));
            TestSupport.Call(main, "MenuClick_SelectDrug", null, EventArgs.Empty);
            // The remark goes into the main window's box before the add handler runs, because the
            // handler reads it from there.
            TestSupport.Field<TextBox>(main, "tb_Remarks").Text = remark;
            TestSupport.Call(main, "MenuClick_AddPrescription", null, EventArgs.Empty);
        }

        [Fact]
        public void APickedPatientAndDrugMakeAPrescription()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixPrescription.GUI.fr_Main main = WithPrescription("3 granules le matin");
                // The name is shown with the family name in capitals after a title that depends on
                // the sex.
                Assert.Equal("Madame Marie DUPONT", TestSupport.Field<Label>(main, "lbl_Nom").Text);
                // The total still reads 0 right after an add. It shows 1 only once the patient is
                // picked again, so it is counted when a patient is selected.
                Assert.Equal("Total des prescriptions: 0", TestSupport.Field<Label>(main, "lbl_Prescriptions").Text);
                DataGridView grid = TestSupport.Field<DataGridView>(main, "dgv_Prescription");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("3 granules le matin", grid.Rows[0].Cells["Remark"].Value);
                // The database check uses the column names Rmq and Id_patient.
                Assert.Equal("3 granules le matin", DataTests.Read("SELECT Rmq FROM Prescription WHERE Id_patient = " + vPatient.IDPatient));

                TestSupport.Answer(TestSupport.PickPatient("dup"));
                TestSupport.Call(main, "MenuClick_SelectPatient", null, EventArgs.Empty);
                Assert.Equal("Total des prescriptions: 1", TestSupport.Field<Label>(main, "lbl_Prescriptions").Text);

                // A drug picked, then another patient: nothing can be added before a new pick.
                TestSupport.Answer(TestSupport.PickFirst("tb_Nom", "arn"));
                TestSupport.Call(main, "MenuClick_SelectDrug", null, EventArgs.Empty);
                TestSupport.Answer(TestSupport.PickPatient("dup"));
                TestSupport.Call(main, "MenuClick_SelectPatient", null, EventArgs.Empty);
                // After another patient pick, btn_Accepter stays disabled even though a drug was
                // picked before it.
                Assert.False(TestSupport.Field<Button>(main, "btn_Accepter").Enabled);
                main.Dispose();
            });
        }

        [Fact]
        public void APrescriptionIsChangedThenTheBottomAndTheOnlyOneAreDeleted()
        {
            TestSupport.OnUiThread(() =>
            {
                // The patient gets two prescriptions, "soir" in row 0 and "nuit" in row 1.
                PhoenixPrescription.GUI.fr_Main main = WithPrescription("soir");
                AddPrescription(main, "nuit");
                DataGridView grid = TestSupport.Field<DataGridView>(main, "dgv_Prescription");
                // Row 0 ("soir") is selected. The modification dialog is answered by a save that
                // sets the remark to "midi", so only that row changes and "nuit" stays as it was.
                grid.Rows[0].Selected = true;
                TestSupport.Answer(TestSupport.SaveManager<PrescriptionManager>(p => p.Remark = "midi"));
                TestSupport.Call(main, "MenuClick_ModificationPrescription", null, EventArgs.Empty);
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Prescription WHERE Rmq = 'midi'"));
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Prescription WHERE Rmq = 'nuit'"));

                // The bottom row is current when another patient empties the list.
                grid.CurrentCell = grid.Rows[1].Cells["Remark"];
                TestSupport.Answer(TestSupport.PickPatient("dup"));
                // Picking the patient again empties the grid even though she has two stored
                // prescriptions. After the next two adds the grid holds exactly those two rows.
                TestSupport.Call(main, "MenuClick_SelectPatient", null, EventArgs.Empty);
                AddPrescription(main, "matin");
                AddPrescription(main, "soir");
                Assert.Equal(2, grid.Rows.Count);

                // The current cell picks the bottom row ("soir") for the first delete.
                grid.CurrentCell = grid.Rows[1].Cells["Remark"];
                // Two Yes answers are queued: this delete uses the first, and the delete below
                // uses the second.
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.Yes), TestSupport.Close(DialogResult.Yes));
                TestSupport.Call(main, "MenuClick_SuppressionPrescription", null, EventArgs.Empty);
                // The first box seen is the delete question, checked by its wording.
                Assert.Contains("Voulez-vous supprimer cette prescription?", seen[0]);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("matin", grid.Rows[0].Cells["Remark"].Value);
                // The second delete works from the selected row; once "soir" is gone, "matin" is
                // the only row left.
                grid.Rows[0].Selected = true;
                TestSupport.Call(main, "MenuClick_SuppressionPrescription", null, EventArgs.Empty);
                Assert.Equal(0, grid.Rows.Count);
                // Both prescriptions deleted from the grid are also gone from the database.
                Assert.Equal(0, DataTests.Read("SELECT COUNT(*) FROM Prescription WHERE Rmq IN ('matin', 'soir')"));
                // The two left are "midi" and "nuit" from before the patient pick, which deletion
                // here never touches.
                Assert.Equal(2, DataTests.Read("SELECT COUNT(*) FROM Prescription"));
                main.Dispose();
            });
        }

        [Fact]
        public void TheHistoryListsThePatientsPrescriptionsAndAboutOpens()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixPrescription.GUI.fr_Main main = WithPrescription("matin");
                // The grid is captured inside the delegate because the history form has closed by
                // the time the handler returns.
                DataGridView history = null;
                // The three answers follow the two calls: the patient pick and the history form
                // for the history, then the About box.
                List<string> seen = TestSupport.Answer(TestSupport.PickPatient("dup"),
                    delegate(Form form) { history = TestSupport.Field<DataGridView>(form, "dgv_Historique"); form.DialogResult = DialogResult.OK; },
                    TestSupport.Close(DialogResult.OK));
                TestSupport.Call(main, "MenuClick_HistoriquePatient", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_APropos", null, EventArgs.Empty);
                // The new-row placeholder is subtracted when the grid allows adding rows, so only
                // real history lines are counted.
                Assert.Equal(1, history.Rows.Count - (history.AllowUserToAddRows ? 1 : 0));
                Assert.Equal("Arnica", history.Rows[0].Cells["Médicament"].Value);
                Assert.Equal("matin", history.Rows[0].Cells["Remarque"].Value);
                // seen[2] is the third form met, the one opened by the About item.
                Assert.StartsWith("fr_About|", seen[2]);
                main.Dispose();
            });
        }

        [Fact]
        public void TheGestionItemsAddAndChangeDrugsAndPatients()
        {
            TestSupport.OnUiThread(() =>
            {
                // The window is not shown here; its modal dialogs are still answered.
                PhoenixPrescription.GUI.fr_Main main = new PhoenixPrescription.GUI.fr_Main();
                // Six answers for four calls. Adding a drug and adding a patient each need only a
                // save, while modifying a drug or a patient first needs a pick and then a save.
                TestSupport.Answer(
                    TestSupport.SaveManager<DrugsManager>(d => { d.Name = "Calendula"; d.DrugsType = DrugsTypeManager.Create(1); }),
                    TestSupport.PickFirst("tb_Nom", "arn"), TestSupport.SaveManager<DrugsManager>(d => d.Remark = "9CH"),
                    TestSupport.SaveManager<PatientManager>(p => { p.FamillyName = "Martin"; p.Surname = "Paul"; p.Mutuelle = vPatient.Mutuelle; }),
                    TestSupport.PickPatient("dup"), TestSupport.SaveManager<PatientManager>(p => p.City = "Namur"));
                TestSupport.Call(main, "MenuClick_AddDrug", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_ModifyDrug", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_AddPatient", null, EventArgs.Empty);
                TestSupport.Call(main, "MenuClick_ModifyPatient", null, EventArgs.Empty);
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Medicament WHERE Nom = 'Calendula'"));
                Assert.Equal("9CH", DataTests.Read("SELECT Rmq FROM Medicament WHERE Nom = 'Arnica'"));
                // The name was given as "Martin" but is looked up as 'MARTIN', so the family name
                // is stored in capitals.
                Assert.Equal(1, DataTests.Read("SELECT COUNT(*) FROM Patient WHERE Nom = 'MARTIN'"));
                Assert.Equal("Namur", PatientManager.Create(vPatient.IDPatient).City);
                main.Dispose();
            });
        }

        [Fact]
        public void TheSheetListsEachDrugWithItsTypeAndRemark()
        {
            TestSupport.OnUiThread(() =>
            {
                // These prescriptions are built in memory only and never added to the database;
                // the sheet is laid out straight from them.
                PrescriptionManager prescription = new PrescriptionManager();
                prescription.PatientManager = PatientManager.Create(vPatient.IDPatient);
                prescription.DrugsManager = DrugsManager.Create(1);
                prescription.DrugsManager.DrugsType = DrugsTypeManager.Create(1);
                // The remark holds a CR LF. The sheet's buffer shows it as "matin et soir", with
                // the line break turned into a space.
                prescription.Remark = "matin\r\net soir";
                prescription.Date = new DateTime(2026, 12, 13);
                PrescriptionManager longer = new PrescriptionManager();
                longer.PatientManager = prescription.PatientManager;
                longer.DrugsManager = new DrugsManager();
                // This long name is there to be the widest name, which sets where the remarks
                // start.
                longer.DrugsManager.Name = "Belladonna 9CH, flacon de trente millilitres";
                longer.DrugsManager.DrugsType = prescription.DrugsManager.DrugsType;
                longer.Remark = "le soir";
                PrescriptionPrint print = new PrescriptionPrint(new List<PrescriptionManager> { prescription, longer });
                using (Bitmap page = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    PageSettings settings = new PageSettings();
                    settings.Margins = new Margins(50, 50, 50, 50);
                    // The margin bounds start at 50,50 and match the 50-unit margins set on the
                    // page settings.
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), settings);
                    TestSupport.Call(print, "ProcessPrint", e);
                    // Buffer keeps one row per prescription: the drug name with its type in
                    // parentheses, then the remark.
                    string[,] lines = TestSupport.Field<string[,]>(print, "Buffer");
                    Assert.Equal("Arnica (Granules)", lines[0, 0]);
                    Assert.Equal("matin et soir", lines[0, 1]);
                    // Both lines fit on one page, so no further page is asked for.
                    Assert.False(e.HasMorePages);
                    Assert.NotEqual(Color.White.ToArgb(), FirstInk(page));   // the header is drawn
                    // The remarks start right of the margin and the widest name.
                    using (Font font = new Font("Times New Roman", 12))
                        Assert.Equal(50 + g.MeasureString(lines[1, 0], font).Width, TestSupport.Field<SizeF>(print, "MaxWidth").Width, 1);
                }

                // A document handed in later is printed through the same sheet.
                PrescriptionPrint again = new PrescriptionPrint(new List<PrescriptionManager> { prescription });
                // PreviewPrintController keeps Print from sending anything to a printer.
                again.Document = new PrintDocument();
                again.Document.PrintController = new PreviewPrintController();
                again.Print();
                // Buffer being filled after Print shows that the document handed in drives the
                // same page layout.
                Assert.Equal("Arnica (Granules)", TestSupport.Field<string[,]>(again, "Buffer")[0, 0]);
            });
        }

        /// <summary>
        /// Scans the top-left of the margin area, rows 50 to 199 and columns 50 to 399, where the
        /// header is expected. It returns the first non-white pixel found, or white if there is
        /// none.
        /// </summary>
        static int FirstInk(Bitmap page)
        {
            for (int y = 50; y < 200; y++)
                for (int x = 50; x < 400; x++)
                    if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) return page.GetPixel(x, y).ToArgb();
            return Color.White.ToArgb();
        }
    }
}
