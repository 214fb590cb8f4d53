// PhoenixMoney (006): today's meetings and the debtors of the payments window, through its own
// handlers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Components.Agenda.Management;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Every test opens the real payments window and drives it through its handlers, with the data
    /// made in the constructor.
    /// </summary>
    public class MoneyTests
    {
        readonly PatientManager vPatient, vOther;

        /// <summary>
        /// Each test gets a fresh database holding a patient with a debt of 50, a second patient
        /// with none, and two meetings for the first patient, today and yesterday at nine, of which
        /// only today's should be listed.
        /// </summary>
        public MoneyTests()
        {
            TestSupport.FreshDatabase();
            vPatient = DataTests.NewPatient("Durand", "Luc", Sex.Homme, new DateTime(1990, 6, 1));
            vPatient.Debt = 50; vPatient.Update();
            vOther = DataTests.NewPatient("Petit", "Anne", Sex.Femme, new DateTime(2001, 9, 9));
            MeetingSet meetings = new MeetingSet();
            foreach (DateTime start in new[] { DateTime.Today.AddHours(9), DateTime.Today.AddDays(-1).AddHours(9) })
            {
                MeetingRow row = new MeetingRow();
                row.IDPatient = vPatient.IDPatient; row.StartDate = start; row.EndDate = start.AddHours(1); row.Title = "Suivi";
                meetings.Add(row);
            }
        }

        /// <summary>
        /// Shows the window and takes its two grids by their field names.
        /// </summary>
        static PhoenixMoney.GUI.fr_Main Opened(out DataGridView today, out DataGridView debts)
        {
            PhoenixMoney.GUI.fr_Main money = new PhoenixMoney.GUI.fr_Main();
            money.Show();
            today = TestSupport.Field<DataGridView>(money, "dgv_Today");
            debts = TestSupport.Field<DataGridView>(money, "dgv_Dettes");
            return money;
        }

        /// <summary>
        /// Leaves out the blank new-row placeholder when the grid allows adding rows.
        /// </summary>
        static int Rows(DataGridView grid)
        {
            return grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0);
        }

        [Fact]
        public void TodaysMeetingsAndTheDebtorsAreListedAndReloaded()
        {
            TestSupport.OnUiThread(() =>
            {
                DataGridView today, debts;
                PhoenixMoney.GUI.fr_Main money = Opened(out today, out debts);
                // Only today's meeting is listed, and only the patient with a debt appears among
                // the debtors.
                Assert.Equal(1, Rows(today));
                Assert.Equal(1, Rows(debts));
                Assert.Equal("DURAND", debts.Rows[0].Cells["Nom"].Value);

                // The second patient's debt is set directly in SQL, so only the refresh handler
                // can make that patient appear.
                new Utils.DataBase.OleDbSql(Options.GetInstance().Path).ExecuteNonQuery("UPDATE Patient SET Dette_Patient = 10 WHERE Nom = 'PETIT'");
                TestSupport.Call(money, "MenuClick_Refresh", null, EventArgs.Empty);
                Assert.Equal(2, Rows(debts));
                money.Dispose();
            });
        }

        /// <summary>
        /// Selects only the row whose Nom matches, then calls the double-click handler with a null
        /// sender, so the handler works from the current selection.
        /// </summary>
        static void Load(PhoenixMoney.GUI.fr_Main money, DataGridView today, string name)
        {
            foreach (DataGridViewRow row in today.Rows)
                row.Selected = name.Equals(row.Cells["Nom"].Value);
            TestSupport.Call(money, "EventDoubleClick_DGV_Today", null, EventArgs.Empty);
        }

        /// <summary>
        /// "Paid: yes" is checked before the amount is typed, so any amount is entered under yes;
        /// the wanted answer is checked only afterwards, and then OK is clicked. A null amount
        /// leaves the box as it already is.
        /// </summary>
        static void Set(PhoenixMoney.GUI.fr_Main money, bool came, bool paid, string amount)
        {
            TestSupport.Field<RadioButton>(money, came ? "rb_Came_Yes" : "rb_Came_No").Checked = true;
            TestSupport.Field<RadioButton>(money, "rb_Payed_Yes").Checked = true;
            if (amount != null) TestSupport.Field<TextBox>(money, "tb_APayer").Text = amount;
            TestSupport.Field<RadioButton>(money, paid ? "rb_Payed_Yes" : "rb_Payed_No").Checked = true;
            TestSupport.Call(money, "Click_OK", null, EventArgs.Empty);
        }

        [Fact]
        public void OnlyAMeetingPaidTakesItsAmountOffTheDebt()
        {
            TestSupport.OnUiThread(() =>
            {
                // A second meeting today, for the other patient, gives the today grid two rows to
                // choose from.
                MeetingRow meeting = new MeetingRow();
                meeting.IDPatient = vOther.IDPatient; meeting.StartDate = DateTime.Today.AddHours(11); meeting.EndDate = meeting.StartDate.AddHours(1); meeting.Title = "Suivi";
                new MeetingSet().Add(meeting);
                DataGridView today, debts;
                PhoenixMoney.GUI.fr_Main money = Opened(out today, out debts);
                Load(money, today, "DURAND");
                Assert.Equal("Gestion de Luc DURAND", TestSupport.Field<Label>(money, "lbl_Nom_Prenom").Text);
                Set(money, true, true, "30");
                // The 30 paid comes off the debt of 50, leaving 20.
                Assert.Equal(20, PatientManager.Create(vPatient.IDPatient).Debt);
                // Today's meeting row is found by the date prefix of Debut, and both its came and
                // paid flags must be set.
                Assert.Equal(1, DataTests.Read("SELECT came_To_rdv AND a_paye FROM RendezVous WHERE ID_Patient = " + vPatient.IDPatient + " AND Debut LIKE '" + DateTime.Today.ToString("yyyy-MM-dd") + "%'"));

                // An unpaid meeting, also after an amount was typed under OUI, takes nothing off.
                Load(money, today, "PETIT");
                // The other patient is saved unpaid twice, once without an amount and once with 15
                // typed, and neither save may reduce the debt of 0.
                Set(money, true, false, null);
                Load(money, today, "PETIT");
                Set(money, true, false, "15");
                Assert.Equal(0, PatientManager.Create(vOther.IDPatient).Debt);
                Assert.Equal(1, DataTests.Read("SELECT came_To_rdv AND NOT a_paye FROM RendezVous WHERE ID_Patient = " + vOther.IDPatient));

                // A meeting loaded as paid does not take the amount typed for another one.
                Load(money, today, "DURAND");
                // Reloading the meeting already saved as paid and clicking OK again must not
                // deduct a second time, so the debt stays 20.
                Set(money, true, true, null);
                Assert.Equal(20, PatientManager.Create(vPatient.IDPatient).Debt);

                // OK saves the meeting loaded by the double-click, whichever row is selected since.
                Load(money, today, "PETIT");
                // The selection moves to the other row after the double-click, but OK must still
                // save the meeting that the double-click loaded.
                foreach (DataGridViewRow row in today.Rows) row.Selected = "DURAND".Equals(row.Cells["Nom"].Value);
                Set(money, false, false, null);
                Assert.Equal(20, PatientManager.Create(vPatient.IDPatient).Debt);
                Assert.Equal(true, DataTests.Read("SELECT came_To_rdv FROM RendezVous WHERE ID_Patient = " + vPatient.IDPatient + " AND Debut LIKE '" + DateTime.Today.ToString("yyyy-MM-dd") + "%'"));
                Assert.Equal(false, DataTests.Read("SELECT came_To_rdv FROM RendezVous WHERE ID_Patient = " + vOther.IDPatient));
                // Still only one debtor, the first patient with 20, since the other patient's debt
                // stayed 0.
                Assert.Equal(1, Rows(debts));
                money.Dispose();
            });
        }

        [Fact]
        public void ANonNumericAmountIsRefusedAndNothingIsWritten()
        {
            TestSupport.OnUiThread(() =>
            {
                DataGridView today, debts;
                PhoenixMoney.GUI.fr_Main money = Opened(out today, out debts);
                today.Rows[0].Selected = true;
                TestSupport.Call(money, "EventDoubleClick_DGV_Today", null, EventArgs.Empty);
                TestSupport.Field<RadioButton>(money, "rb_Came_Yes").Checked = true;
                TestSupport.Field<RadioButton>(money, "rb_Payed_Yes").Checked = true;
                // Non-numeric text is typed both in the meeting amount and in the repayment box,
                // and each handler's message box is closed with OK.
                TestSupport.Field<TextBox>(money, "tb_APayer").Text = "dix";
                debts.Rows[0].Selected = true;
                TestSupport.Call(money, "EventDoubleClick_DGV_Dette", null, EventArgs.Empty);
                TestSupport.Field<TextBox>(money, "tb_DebtPayed").Text = "cinq";
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK), TestSupport.Close(DialogResult.OK));
                TestSupport.Call(money, "Click_OK", null, EventArgs.Empty);
                TestSupport.Call(money, "btn_Pay_Click", null, EventArgs.Empty);
                Assert.Contains("Veuillez n'entrer que des chiffre pour le payemenet de la dette!", seen[0]);
                Assert.Contains("Veuillez n'entrer que des chiffres dans la case de payement!", seen[1]);
                // Neither handler writes anything: the debt stays 50 and no meeting is marked as
                // attended.
                Assert.Equal(50, PatientManager.Create(vPatient.IDPatient).Debt);
                Assert.Equal(0, DataTests.Read("SELECT COUNT(*) FROM RendezVous WHERE came_To_rdv"));
                money.Dispose();
            });
        }

        [Fact]
        public void ADebtorsRepaymentLowersTheDebt()
        {
            TestSupport.OnUiThread(() =>
            {
                DataGridView today, debts;
                PhoenixMoney.GUI.fr_Main money = Opened(out today, out debts);
                debts.Rows[0].Selected = true;
                TestSupport.Call(money, "EventDoubleClick_DGV_Dette", null, EventArgs.Empty);
                // Double-clicking a debtor names that patient on the pay button.
                Assert.Equal("Luc DURAND paye!", TestSupport.Field<Button>(money, "btn_Pay").Text);
                TestSupport.Field<TextBox>(money, "tb_DebtPayed").Text = "20";
                TestSupport.Call(money, "btn_Pay_Click", null, EventArgs.Empty);
                // Repaying 20 of the debt of 50 leaves 30, and the debtors grid shows it as a
                // float value.
                Assert.Equal(30, PatientManager.Create(vPatient.IDPatient).Debt);
                Assert.Equal(30f, debts.Rows[0].Cells["Dette_Patient"].Value);
                money.Dispose();
            });
        }
    }
}
