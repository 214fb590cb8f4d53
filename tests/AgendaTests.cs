// PhoenixAgenda (003): the month and day views of fr_Main and the meeting dialog, through their
// own handlers, and the program's start on a missing database.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Components.Agenda.GUI;
using Components.Agenda.Management;
using Microsoft.Win32;
using PhoenixAgenda.GUI;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Each test starts on a fresh database holding one patient, Luc Durand, with a fee of 30 and
    /// one meeting today from 9:00 to 10:00, which vMeetings holds. The forms' private handlers are
    /// invoked by name through TestSupport.Call, so no click is simulated.
    /// </summary>
    public class AgendaTests
    {
        /// <summary>
        /// The patient every meeting in these tests belongs to. The meeting tests read his debt and
        /// his stored meetings back from the database.
        /// </summary>
        readonly PatientManager vPatient;
        /// <summary>
        /// The set whose MeetingList the forms under test are given. Asserting on it shows what a
        /// form added, changed or removed in the shared list.
        /// </summary>
        readonly MeetingSet vMeetings;

        public AgendaTests()
        {
            TestSupport.FreshDatabase();
            vPatient = DataTests.NewPatient("Durand", "Luc", Sex.Homme, new DateTime(1990, 6, 1));
            // The fee of 30 is what one meeting added through the dialog raises the debt by. The
            // adding test expects exactly 30 afterwards.
            vPatient.Honoraire = 30; vPatient.Update();
            vMeetings = new MeetingSet();
            MeetingRow row = new MeetingRow();
            row.IDPatient = vPatient.IDPatient; row.StartDate = DateTime.Today.AddHours(9); row.EndDate = DateTime.Today.AddHours(10); row.Title = "Luc Durand";
            vMeetings.Add(row);
            // Fill reloads the set after Add, so the list holds the stored row with its IDMeeting.
            // The change-and-delete test reads that id.
            vMeetings.Fill();
        }

        /// <summary>
        /// A half-hour creating slot today, so Slot(8) spans 08:00 to 08:30.
        /// </summary>
        static MeetingInfo Slot(int hour)
        {
            MeetingInfo info = new MeetingInfo();
            info.Creating = true; info.Start = DateTime.Today.AddHours(hour); info.End = info.Start.AddMinutes(30);
            return info;
        }

        /// <summary>
        /// The dialog shares vMeetings.MeetingList, so a meeting it saves appears in the list the
        /// tests assert on. Show, unlike ShowDialog, returns at once, which lets the test pump
        /// messages and call handlers.
        /// </summary>
        fr_AddMeeting OpenedFor(MeetingInfo info)
        {
            fr_AddMeeting fr = new fr_AddMeeting();
            fr.MeetingInfo = info;
            fr.MeetingSet.MeetingList = vMeetings.MeetingList;
            fr.Show();
            return fr;
        }

        /// <summary>
        /// The dialog's patient search has ended.
        /// </summary>
        static bool Searched(fr_AddMeeting fr)
        {
            // Rows can appear before th_Filler ends, so the waits check both the row count and
            // this thread.
            return !TestSupport.Field<System.Threading.Thread>(fr, "th_Filler").IsAlive;
        }

        [Fact]
        public void StartsOnTheCurrentMonthAndOpensTheClickedDay()
        {
            TestSupport.OnUiThread(() =>
            {
            fr_Main main = new fr_Main();
            main.MeetingSet = vMeetings;
            MonthAgenda month = TestSupport.Field<MonthAgenda>(main, "ma_Month");
            DayAgenda day = TestSupport.Field<DayAgenda>(main, "da_Day");
            // A new fr_Main shows the current month, and setting MeetingSet hands the month view
            // the very same list object.
            Assert.Equal(DateTime.Today.Month, month.DateToDisplay.Month);
            Assert.Same(vMeetings.MeetingList, month.MeetingList);

            // Clicking today docks the day view to Fill, on today, with the one meeting of the
            // day.
            TestSupport.Call(main, "MonthAgenda_ClickedOnDay", month, new DayEventArgs(DateTime.Today));
            Assert.Equal(DockStyle.Fill, day.Dock);
            Assert.Equal(DateTime.Today, day.DateToDisplay);
            Assert.Single(day.MeetingList);

            // The month view takes the Fill dock back.
            TestSupport.Call(main, "Click_MonthVisible", null, EventArgs.Empty);
            Assert.Equal(DockStyle.Fill, month.Dock);
            main.Dispose();
            });
        }

        [Fact]
        public void AFreeSlotOpensTheMeetingDialogForThatHalfHour()
        {
            TestSupport.OnUiThread(() =>
            {
            fr_Main main = new fr_Main();
            main.MeetingSet = vMeetings;
            // The one answer cancels the window that Event_MeetingAsked opens. Each entry in seen
            // starts with the window's type name and a bar.
            List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.Cancel));
            TestSupport.Call(main, "Event_MeetingAsked", null, new MeetingEventArgs(Slot(8)));
            Assert.StartsWith("fr_AddMeeting|", seen[0]);
            main.Dispose();
            });
        }

        [Fact]
        public void AddingAMeetingSavesItShowsItAndRaisesTheDebt()
        {
            TestSupport.OnUiThread(() =>
            {
            fr_AddMeeting fr = OpenedFor(Slot(8));
            fr.tb_Nom.Text = "dur";
            // The search "dur" is done once the grid holds the one matching patient and the search
            // thread has ended.
            TestSupport.Pump(() => fr.dgv_Patient.Rows.Count == 1 && Searched(fr));
            TestSupport.ShownColumnsFill(fr.dgv_Patient);
            // The names the double-click writes are typed first, each search let to its end, so
            // that the double-click starts no search that closing the dialog would abort.
            fr.tb_Nom.Text = "DURAND";
            TestSupport.Pump(() => Searched(fr));
            fr.tb_Prenom.Text = "Luc";
            TestSupport.Pump(() => Searched(fr));
            // The double-click fills the title with the chosen patient's first name and
            // upper-cased family name, "Luc DURAND".
            TestSupport.Call(fr, "Dgv_DoubleClick", null, EventArgs.Empty);
            Assert.Equal("Luc DURAND", TestSupport.Field<TextBox>(fr, "tb_Titre").Text);

            TestSupport.Call(fr, "Click_AddMeeting", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, fr.DialogResult);
            // Both meetings are in the list, and the new 8:00 one sits at index 0, ahead of the
            // 9:00 one. The debt rises from nothing to the fee of 30, and a new set read from the
            // database finds both meetings.
            Assert.Equal(2, vMeetings.MeetingList.Count);
            Assert.Equal(DateTime.Today.AddHours(8), vMeetings.MeetingList[0].StartDate);
            Assert.Equal(30, PatientManager.Create(vPatient.IDPatient).Debt);
            MeetingSet stored = new MeetingSet();
            stored.Fill(vPatient.IDPatient);
            Assert.Equal(2, stored.MeetingList.Count);
            });
        }

        [Fact]
        public void AMeetingWithoutTitleIsRefusedAndTheDialogStaysOpen()
        {
            TestSupport.OnUiThread(() =>
            {
            fr_AddMeeting fr = OpenedFor(Slot(8));
            fr.tb_Nom.Text = "dur";
            TestSupport.Pump(() => fr.dgv_Patient.Rows.Count == 1 && Searched(fr));
            // With the title cleared, the OK answer goes to the warning. Its entry ends with the
            // caption "Attention" and the text.
            TestSupport.Field<TextBox>(fr, "tb_Titre").Text = "";
            List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK));
            TestSupport.Call(fr, "Click_AddMeeting", null, EventArgs.Empty);
            Assert.EndsWith("|Attention|Veuillez donner un titre au rendez-vous.\n", seen[0]);
            Assert.NotEqual(DialogResult.OK, fr.DialogResult);
            // After the refusal the dialog is still shown with no result and the list is
            // unchanged, so the test closes the dialog itself.
            Assert.True(fr.Visible);
            Assert.Single(vMeetings.MeetingList);
            fr.Close();
            });
        }

        [Fact]
        public void AMeetingIsChangedThenDeletedFromTheViewsList()
        {
            TestSupport.OnUiThread(() =>
            {
            MeetingRow stored = vMeetings.MeetingList[0];
            MeetingInfo info = new MeetingInfo();
            // The info carries the stored IDMeeting as Identifiant, which identifies the meeting
            // that update mode changes.
            info.Start = stored.StartDate; info.End = stored.EndDate; info.Identifiant = stored.IDMeeting;
            fr_AddMeeting fr = new fr_AddMeeting();
            fr.IsUpdate = true;
            fr.IdPatient = stored.IDPatient;
            fr.Title = "Contrôle";
            fr.MeetingInfo = info;
            fr.MeetingSet.MeetingList = vMeetings.MeetingList;
            fr.Show();
            TestSupport.Pump(() => fr.dgv_Patient.Rows.Count == 1 && Searched(fr));
            // In update mode the add handler renames the existing entry instead of adding one.
            TestSupport.Call(fr, "Click_AddMeeting", null, EventArgs.Empty);
            Assert.Equal("Contrôle", vMeetings.MeetingList[0].Title);

            fr = new fr_AddMeeting();
            fr.IsUpdate = true;
            fr.IdPatient = stored.IDPatient;
            fr.MeetingInfo = info;
            fr.MeetingSet.MeetingList = vMeetings.MeetingList;
            fr.Show();
            TestSupport.Pump(() => fr.dgv_Patient.Rows.Count == 1 && Searched(fr));
            // Yes answers the confirmation that Click_RemoveMeeting asks. The meeting then leaves
            // both the list and the database.
            TestSupport.Answer(TestSupport.Close(DialogResult.Yes));
            TestSupport.Call(fr, "Click_RemoveMeeting", null, EventArgs.Empty);
            Assert.Empty(vMeetings.MeetingList);
            MeetingSet left = new MeetingSet();
            left.Fill(vPatient.IDPatient);
            Assert.Empty(left.MeetingList);
            });
        }

        [Fact]
        public void APatientsMeetingsAreListed()
        {
            TestSupport.OnUiThread(() =>
            {
            fr_MeetingsViewer viewer = new fr_MeetingsViewer();
            viewer.PatientManager = PatientManager.Create(vPatient.IDPatient);
            DataGridView grid = TestSupport.Field<DataGridView>(viewer, "dgv_Results");
            // AllowUserToAddRows adds an empty last row, which is left out of the count.
            Assert.Equal(1, grid.Rows.Count - (grid.AllowUserToAddRows ? 1 : 0));
            // The first cell describes the meeting with its hours, here 09:00 to 10:00.
            Assert.Contains(" de 09:00 à 10:00", (string)grid.Rows[0].Cells[0].Value);

            // A page 150 high holds the header or one meeting: the header on the first page only,
            // and a second job (the print after a preview) prints the list again.
            PhoenixDLL.Print.MeetingPrint print = TestSupport.Field<PhoenixDLL.Print.MeetingPrint>(viewer, "vMeetingPrint");
            Func<bool> page = () =>
            {
                using (System.Drawing.Bitmap sheet = new System.Drawing.Bitmap(850, 1100))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(sheet))
                {
                    System.Drawing.Printing.PageSettings settings = new System.Drawing.Printing.PageSettings();
                    settings.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
                    // The margin bounds are 750 by 150 at (50, 50) on an 850 by 1100 sheet, a
                    // height that fits the header or one meeting.
                    System.Drawing.Printing.PrintPageEventArgs e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 750, 150), new System.Drawing.Rectangle(0, 0, 850, 1100), settings);
                    // ProcessPrint receives the event arguments directly, as a PrintPage handler
                    // would, and the result is read from HasMorePages.
                    TestSupport.Call(print, "ProcessPrint", e);
                    return e.HasMorePages;
                }
            };
            Assert.True(page());
            Assert.False(page());
            Assert.True(page());
            Assert.False(page());
            });
        }

        [Fact]
        public void OptionsAndAboutOpenFromTheMenu()
        {
            TestSupport.OnUiThread(() =>
            {
            fr_Main main = new fr_Main();
            // One OK answer is given for each window, in the order the two handlers open them.
            List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK), TestSupport.Close(DialogResult.OK));
            TestSupport.Call(main, "Click_Options", null, EventArgs.Empty);
            TestSupport.Call(main, "Click_About", null, EventArgs.Empty);
            Assert.StartsWith("fr_Options|", seen[0]);
            Assert.StartsWith("fr_About|", seen[1]);
            main.Dispose();
            });
        }

        [Fact]
        public void StartingOnAMissingDatabaseAsksForTheOptions()
        {
            TestSupport.OnUiThread(() =>
            {
            // Removing the Cala settings key makes the agenda start without a database path.
            // Passing false means no exception is thrown when the key is already absent.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\Cala", false);
            List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK), TestSupport.Close(DialogResult.Cancel));
            // The first answer acknowledges the message about the database and the second cancels
            // the options window that follows.
            TestSupport.RunProgram("PhoenixAgenda.exe", null);
            Assert.Contains("Veuillez indiquer dans les options où se trouve la base de données.", seen[0]);
            Assert.StartsWith("fr_Options|", seen[1]);
            });
        }
    }
}
