// The 005 managers and MeetingSet against a fresh database, through the Jet stand-in, as the
// forms call them.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using Components.Agenda.Management;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Each test writes through the managers and then checks a fresh Create call or a direct SQL
    /// read, so every assertion tests what reached the database rather than the object still held
    /// in memory.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts on the fresh database
        /// that TestSupport.FreshDatabase prepares.
        /// </summary>
        public DataTests()
        {
            TestSupport.FreshDatabase();
        }

        /// <summary>
        /// The fee record is added first because the patient is stored with a link to it, and a
        /// patient stored without one keeps a DBNull link, as the patient test shows. After Add the
        /// returned patient holds its stored IDPatient, which MoneyTests also relies on when it
        /// builds its patients here.
        /// </summary>
        internal static PatientManager NewPatient(string name, string surname, Sex sex, DateTime birth)
        {
            MutuelleManager mutuelle = new MutuelleManager();
            mutuelle.Type = "MGEN";
            mutuelle.Add();
            PatientManager patient = new PatientManager();
            patient.FamillyName = name; patient.Surname = surname; patient.Sex = sex; patient.DateOfBirth = birth;
            patient.Mutuelle = mutuelle;
            patient.Add();
            return patient;
        }

        [Fact]
        public void DoctorIsAddedReadChangedAndDeleted()
        {
            TestSupport.OnUiThread(() =>
            {
            DoctorManager doctor = new DoctorManager();
            doctor.Nom = "House"; doctor.Prenom = "Greg"; doctor.Fax = ""; doctor.IsHomeo = true;
            doctor.Add();
            // A positive ID after Add shows that Add writes the generated key back into the same
            // object.
            Assert.True(doctor.ID > 0);

            // Create builds a new object from the stored row, so the checks below read what Add
            // wrote.
            DoctorManager read = DoctorManager.Create(doctor.ID);
            Assert.Equal("House", read.Nom);
            Assert.True(read.IsHomeo);
            read.Ville = "Lyon"; read.IsHomeo = false; read.IsMedecin = true;
            read.Update();
            Assert.Equal("Lyon", DoctorManager.Create(doctor.ID).Ville);
            Assert.True(DoctorManager.Create(doctor.ID).IsMedecin);

            // After Delete the test only requires that the old name is gone, not any particular
            // empty value.
            read.Delete();
            Assert.NotEqual("House", DoctorManager.Create(doctor.ID).Nom);
            });
        }

        [Fact]
        public void DrugTypesAndDrugsAreKept()
        {
            TestSupport.OnUiThread(() =>
            {
            DrugsTypeManager type = new DrugsTypeManager();
            type.Type = "Granules"; type.Remark = "";
            type.Add();
            DrugsManager drug = new DrugsManager();
            drug.Name = "Arnica"; drug.Remark = "5CH"; drug.DrugsType = type;
            drug.Add();

            Assert.Equal("Granules", DrugsTypeManager.Create(type.ID).Type);
            DrugsManager read = DrugsManager.Create(drug.ID);
            Assert.Equal("Arnica", read.Name);
            Assert.Equal("5CH", read.Remark);

            // Both updates go through the objects used for Add, while the next update goes through
            // an object built by Create.
            type.Type = "Teintures"; type.Update();
            drug.Name = "Calendula"; drug.Update();
            Assert.Equal("Teintures", DrugsTypeManager.Create(type.ID).Type);
            Assert.Equal("Calendula", DrugsManager.Create(drug.ID).Name);
            // Updating the object built by Create must write back the type link that Create
            // loaded, so the drug's DrugsType.ID still matches after the rename.
            read.Name = "Belladonna"; read.Update();   // a drug read back keeps its type
            Assert.Equal(type.ID, DrugsManager.Create(drug.ID).DrugsType.ID);

            // The drug is removed before its type; once deleted, Create returns an object whose ID
            // is -1.
            drug.Delete(); type.Delete();
            Assert.Equal(-1, DrugsManager.Create(drug.ID).ID);
            });
        }

        [Fact]
        public void MutuellesAndReputationsAreKept()
        {
            TestSupport.OnUiThread(() =>
            {
            MutuelleManager mutuelle = new MutuelleManager();
            mutuelle.Type = "MAAF"; mutuelle.Add();
            mutuelle.Type = "MACIF"; mutuelle.Update();
            Assert.Equal("MACIF", MutuelleManager.Create(mutuelle.ID).Type);
            // The price is written straight into Honoraire, keyed by the same ID as the fee
            // record, so the manager never sees it being set.
            new OleDbSql(Options.GetInstance().Path).ExecuteNonQuery("UPDATE Honoraire SET Prix = 25 WHERE id_honoraire = " + mutuelle.ID);
            // An Update on an object freshly built by Create must write back the price it loaded,
            // so the stored 25 survives.
            MutuelleManager.Create(mutuelle.ID).Update();   // a fee read back keeps its price
            Assert.Equal(25, Read("SELECT Prix FROM Honoraire WHERE id_honoraire = " + mutuelle.ID));
            mutuelle.Delete();
            Assert.NotEqual("MACIF", MutuelleManager.Create(mutuelle.ID).Type);

            ReputationManager reputation = new ReputationManager();
            reputation.Label = "Ponctuel"; reputation.Add();
            reputation.Label = "En retard"; reputation.Update();
            Assert.Equal("En retard", ReputationManager.Create(reputation.ID).Label);
            reputation.Delete();
            // After deletion the label may read back as null or as empty; the null-coalescing
            // operator makes both pass.
            Assert.Equal("", ReputationManager.Create(reputation.ID).Label ?? "");
            });
        }

        [Fact]
        public void PatientIsReadBackWithItsLinksAndDeletedWithItsMeetings()
        {
            TestSupport.OnUiThread(() =>
            {
            ReputationManager reputation = new ReputationManager();
            reputation.Label = "Fidèle"; reputation.Add();
            PatientManager patient = NewPatient("Dupont", "Marie", Sex.Femme, new DateTime(1980, 3, 4));
            // The reputation and fee are set after Add, so this Update is what must store them.
            patient.Reputation = reputation;
            patient.Honoraire = 40;
            patient.Update();

            PatientManager read = PatientManager.Create(patient.IDPatient);
            // The name was stored as "Dupont" and reads back upper-cased, so the comparison uses
            // the upper-case form.
            Assert.Equal("DUPONT", read.FamillyName);
            Assert.Equal(Sex.Femme, read.Sex);
            Assert.Equal(new DateTime(1980, 3, 4), read.DateOfBirth);
            Assert.Equal("Fidèle", read.Reputation.Label);
            Assert.Equal("MGEN", read.Mutuelle.Type);
            Assert.Equal(40, read.Honoraire);
            // No treating doctor was ever set, so the link reads back as null.
            Assert.Null(read.MedecinTraitant);

            // UpdateDebt adds to the stored debt: 25 and then 5 give the 30 read back below.
            read.UpdateDebt(25);
            read.UpdateDebt(5);
            Assert.Equal(30, PatientManager.Create(patient.IDPatient).Debt);
            // The copy constructor's object, when updated, must write back the debt of 30 and the
            // fee of 40 rather than reset them.
            PatientManager copy = new PatientManager(PatientManager.Create(patient.IDPatient));
            copy.Update();   // a copy keeps the fees and the debt
            Assert.Equal(30, PatientManager.Create(patient.IDPatient).Debt);
            Assert.Equal(40, PatientManager.Create(patient.IDPatient).Honoraire);

            // No fee record is set on this patient, so its id_honoraire column must stay DBNull.
            PatientManager uninsured = new PatientManager();
            uninsured.FamillyName = "Sans"; uninsured.Surname = "Mutuelle"; uninsured.DateOfBirth = new DateTime(2000, 1, 1);
            uninsured.Add();
            Assert.Equal(DBNull.Value, Read("SELECT id_honoraire FROM Patient WHERE id_Patient = " + uninsured.IDPatient));

            MeetingSet meetings = new MeetingSet();
            MeetingRow row = new MeetingRow();
            row.IDPatient = patient.IDPatient; row.StartDate = DateTime.Today.AddHours(9); row.EndDate = DateTime.Today.AddHours(10); row.Title = "Consultation";
            // The meeting is stored before the patient is deleted, so the empty Fill below shows
            // that Delete also removes the patient's meetings.
            meetings.Add(row);
            patient.Delete();
            // A deleted patient reads back with IDPatient 0, where deleted drugs and prescriptions
            // read back with -1.
            Assert.Equal(0, PatientManager.Create(patient.IDPatient).IDPatient);
            MeetingSet left = new MeetingSet();
            left.Fill(patient.IDPatient);
            Assert.Empty(left.MeetingList);
            });
        }

        [Fact]
        public void PrescriptionIsAddedChangedByItsOwnIdAndDeleted()
        {
            TestSupport.OnUiThread(() =>
            {
            PatientManager patient = NewPatient("Martin", "Paul", Sex.Homme, new DateTime(1970, 1, 1));
            DrugsManager drug = new DrugsManager();
            // The drug gets a type object that was never added, so the drug is stored without a
            // saved type.
            drug.Name = "Arnica"; drug.DrugsType = new DrugsTypeManager(); drug.Add();

            // Both prescriptions share patient, drug and date and differ only in Remark, so the
            // update below must pick its row by IDPrescription alone, leaving "soir" untouched.
            PrescriptionManager first = new PrescriptionManager();
            first.IDPatient = patient.IDPatient; first.IDDrug = drug.ID; first.Remark = "matin"; first.Date = DateTime.Today;
            first.Add();
            PrescriptionManager second = new PrescriptionManager();
            second.IDPatient = patient.IDPatient; second.IDDrug = drug.ID; second.Remark = "soir"; second.Date = DateTime.Today;
            second.Add();

            PrescriptionManager read = PrescriptionManager.Create(first.IDPrescription);
            Assert.Equal("matin", read.Remark);
            Assert.Equal("Arnica", read.DrugsManager.Name);
            read.Remark = "midi";
            read.Update();
            Assert.Equal("midi", PrescriptionManager.Create(first.IDPrescription).Remark);
            Assert.Equal("soir", PrescriptionManager.Create(second.IDPrescription).Remark);

            second.Delete();
            Assert.Equal(-1, PrescriptionManager.Create(second.IDPrescription).IDPrescription);
            });
        }

        [Fact]
        public void MeetingsRaiseAndLowerThePatientsDebt()
        {
            TestSupport.OnUiThread(() =>
            {
            PatientManager patient = NewPatient("Durand", "Luc", Sex.Homme, new DateTime(1990, 6, 1));
            patient.Honoraire = 30; patient.Update();

            MeetingSet meetings = new MeetingSet();
            MeetingRow row = new MeetingRow();
            // The meeting carries a fee of 30; adding it raises the patient's debt from 0 to 30.
            row.IDPatient = patient.IDPatient; row.StartDate = new DateTime(2026, 12, 14, 9, 0, 0); row.EndDate = row.StartDate.AddHours(1);
            row.Title = "Suivi"; row.Message = "note"; row.Honoraire = 30;
            meetings.Add(row);
            Assert.Equal(30, PatientManager.Create(patient.IDPatient).Debt);

            MeetingSet filled = new MeetingSet();
            // Fill without an argument loads all stored meetings, and on a fresh database that is
            // only the one just added.
            filled.Fill();
            Assert.Single(filled.MeetingList);
            MeetingRow stored = filled.MeetingList[0];
            Assert.Equal(patient.IDPatient, stored.IDPatient);
            Assert.Equal("Suivi", stored.Title);

            stored.Title = "Contrôle"; stored.EndDate = stored.StartDate.AddMinutes(30);
            // Modify writes the changed title and end, which a new set filled by patient ID then
            // reads back.
            filled.Modify(stored);
            MeetingSet again = new MeetingSet();
            again.Fill(patient.IDPatient);
            Assert.Equal("Contrôle", again.MeetingList[0].Title);
            Assert.Equal(stored.EndDate, again.MeetingList[0].EndDate);

            // Removing the meeting takes its fee of 30 back off, so the debt returns to 0.
            filled.Remove(stored);
            Assert.Equal(0, PatientManager.Create(patient.IDPatient).Debt);
            again.Fill(patient.IDPatient);
            Assert.Empty(again.MeetingList);
            });
        }

        [Fact]
        public void ExtraCardsAreCountedAndClearedWhenTheirVisibilityChanges()
        {
            TestSupport.OnUiThread(() =>
            {
            PatientManager patient = NewPatient("Petit", "Anne", Sex.Femme, new DateTime(1985, 2, 2));
            // Text is put into card 2 directly, so only card 2 holds data when its visibility
            // changes.
            new OleDbSql(Options.GetInstance().Path).ExecuteNonQuery("UPDATE Patient SET FICHE_SUPPL_2 = 'notes' WHERE id_Patient = " + patient.IDPatient);

            Options options = Options.GetInstance();
            options.IsVisible1 = true;   // nothing on card 1: no question
            Assert.True(options.IsVisible1);
            // The Yes answer is queued for the question that the change of IsVisible2 raises, and
            // once it is answered the card's column is set to DBNull.
            TestSupport.Answer(TestSupport.Close(System.Windows.Forms.DialogResult.Yes));
            options.IsVisible2 = true;   // card 2 holds text: asked, then cleared
            Assert.True(options.IsVisible2);
            Assert.Equal(DBNull.Value, Read("SELECT FICHE_SUPPL_2 FROM Patient WHERE id_Patient = " + patient.IDPatient));
            });
        }

        [Fact]
        public void AMissingDatabaseFileIsAnOleDbException()
        {
            TestSupport.OnUiThread(() =>
            {
            // A random name in the temporary folder gives a database path that does not exist.
            OleDbSql sql = new OleDbSql(Path.Combine(Path.GetTempPath(), "absent-" + Guid.NewGuid().ToString("N") + ".mdb"));
            System.Data.DataSet set = new System.Data.DataSet();
            // ExecuteSql lets the OleDbException escape, whereas Open reports failure by returning
            // false and keeps the exception in OpenError.
            Assert.Throws<OleDbException>(() => sql.ExecuteSql("SELECT * FROM Patient", ref set));
            Assert.False(sql.Open());
            Assert.IsType<OleDbException>(sql.OpenError);
            });
        }

        [Fact]
        public void APreparedProcedureRunsAgainAfterItsIdAndFillsOnAnOpenConnection()
        {
            TestSupport.OnUiThread(() =>
            {
            OleDbSql sql = new OleDbSql(Options.GetInstance().Path);
            // The procedure is prepared once and run twice; each run gets its label parameter
            // added and returns the new key through the ref argument.
            sql.PrepareProcedure("INSERT_Reputation");
            foreach (string label in new[] { "Bouche à oreille", "Annuaire" })
            {
                sql.Parameters.Add("[_Label]", OleDbType.VarChar).Value = label;
                object id = null;
                sql.ExecuteNonQueryProcedure(ref id);
                Assert.True((int)id > 0);
            }
            // Two reputations were added on a fresh database, so the count is exactly 2.
            Assert.Equal(2, Read("SELECT COUNT(*) FROM Reputation"));

            // Here the connection is opened explicitly before the procedure is prepared, and
            // ExecuteSqlProcedure returns the number of rows it filled, 2; Close ends the
            // connection afterwards.
            Assert.True(sql.Open());
            sql.PrepareProcedure("SELECT_AllReputation", false);
            System.Data.DataSet set = new System.Data.DataSet();
            Assert.Equal(2, sql.ExecuteSqlProcedure(ref set));
            sql.Close();
            });
        }

        /// <summary>
        /// Returns the first column of the first row through a new OleDbSql on the configured
        /// database path; MoneyTests also reads its checks through it.
        /// </summary>
        internal static object Read(string query)
        {
            return new OleDbSql(Options.GetInstance().Path).ExecuteScalar(query);
        }
    }
}
