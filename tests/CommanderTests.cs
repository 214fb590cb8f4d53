// PhoenixCommander (001): the suite's start (registry, database, loading) and its six buttons.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Components.Agenda.Management;
using Microsoft.Win32;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixStatistics.Class;
using Xunit;

namespace Phoenix.Tests
{
    /// <summary>
    /// Each test starts on a fresh database, keeping its path, with one patient aged 30 and one
    /// one-hour meeting in April.
    /// </summary>
    public class CommanderTests
    {
        readonly string vDatabase;

        public CommanderTests()
        {
            vDatabase = TestSupport.FreshDatabase();
            PatientManager patient = DataTests.NewPatient("Dupont", "Marie", Sex.Femme, DateTime.Today.AddYears(-30));
            MeetingRow row = new MeetingRow();
            row.IDPatient = patient.IDPatient; row.StartDate = new DateTime(2026, 4, 2, 9, 0, 0); row.EndDate = row.StartDate.AddHours(1); row.Title = "rdv";
            new MeetingSet().Add(row);
        }

        /// <summary>
        /// Reads a public property by name, for windows of the started programs that the test only
        /// knows as Form.
        /// </summary>
        static object Get(object target, string property)
        {
            return target.GetType().GetProperty(property).GetValue(target, null);
        }

        [Fact]
        public void TheStartLoadsTheMeetingsAndTheFiguresForTheMainWindow()
        {
            TestSupport.OnUiThread(() =>
            {
                // The values start at -1, so the assertions fail if the main-window handler never
                // ran.
                int meetings = -1, patients = -1, april = -1;
                TestSupport.Answer(delegate(Form main)
                {
                    meetings = ((System.Collections.IList)Get(Get(main, "MeetingSet"), "MeetingList")).Count;
                    object stats = Get(main, "StatManager");
                    patients = (int)Get(stats, "CountAll");
                    // MeetingOnMonth counts from January at index 0, so the April meeting is
                    // counted at index 3.
                    april = ((int[])Get(stats, "MeetingOnMonth"))[3];
                    main.Close();
                });
                TestSupport.RunProgram("PhoenixCommander.exe", vDatabase);
                Assert.Equal(1, meetings);
                Assert.Equal(1, patients);
                Assert.Equal(1, april);
            });
        }

        static object ProgramOptions(Form main)
        {
            // Each program carries its own Options type, as the assembly names asserted below
            // show. The singleton is therefore fetched from the assembly of the form's type.
            return main.GetType().Assembly.GetType("PhoenixDLL.Class.Options").GetMethod("GetInstance").Invoke(null, null);
        }

        [Fact]
        public void TheAgendaAndTheCardsStartOnTheOptionsTheSuiteWrote()
        {
            TestSupport.OnUiThread(() =>
            {
                // A new options file in the temp folder for each run.
                string optionsFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".srz");
                object suiteOptions = null;
                TestSupport.Answer(delegate(Form main)
                {
                    suiteOptions = ProgramOptions(main);
                    // The blue today colour is set inside the suite, so it can later be read back
                    // from the other two programs.
                    suiteOptions.GetType().GetProperty("TodayBackColor").SetValue(suiteOptions, System.Drawing.Color.Blue, null);
                    main.Close();
                });
                TestSupport.RunProgram("PhoenixCommander.exe", vDatabase, optionsFile);
                // What the suite's options write when it ends.
                ((IDisposable)suiteOptions).Dispose();

                List<object> read = new List<object>();
                TestSupport.Answer(
                    delegate(Form main) { read.Add(ProgramOptions(main)); main.Close(); },
                    delegate(Form main) { read.Add(ProgramOptions(main)); main.Close(); });
                TestSupport.RunProgram("PhoenixAgenda.exe", null, optionsFile);
                TestSupport.RunProgram("PhoenixCards.exe", null, optionsFile);
                Assert.Equal(2, read.Count);
                Assert.Equal("PhoenixAgenda", read[0].GetType().Assembly.GetName().Name);
                // Started without a database argument, the agenda reads both the database path and
                // the colour from the file the suite wrote.
                Assert.Equal(vDatabase, Get(read[0], "Path"));
                Assert.Equal(System.Drawing.Color.Blue, Get(read[0], "TodayBackColor"));
                Assert.Equal("PhoenixCards", read[1].GetType().Assembly.GetName().Name);
            });
        }

        [Fact]
        public void EachButtonOpensItsModuleOnceInsideTheSuite()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixCommander.GUI.fr_Main main = new PhoenixCommander.GUI.fr_Main();
                MeetingSet meetings = new MeetingSet();
                meetings.Fill();
                StatManager stats = new StatManager();
                stats.CalculateMeetingOnMonth();
                main.MeetingSet = meetings;
                main.StatManager = stats;
                main.Show();
                // The handlers of the suite's six buttons. After the first round six MDI children
                // are open, and a second round opens no more.
                string[] buttons = { "MenuClick_Cala", "MenuClick_Pata", "MenuClick_Poto", "MenuClick_Pega", "MenuClick_Paga", "MenuClick_Stata" };
                foreach (string button in buttons)
                    TestSupport.Call(main, button, null, EventArgs.Empty);
                Assert.Equal(6, main.MdiChildren.Length);
                foreach (string button in buttons)
                    TestSupport.Call(main, button, null, EventArgs.Empty);
                Assert.Equal(6, main.MdiChildren.Length);

                PhoenixAgenda.GUI.fr_Main agenda = TestSupport.Field<PhoenixAgenda.GUI.fr_Main>(main, "Cala");
                // The agenda receives the suite's own MeetingSet, and the statistics receive its
                // StatManager.
                Assert.Same(meetings, agenda.MeetingSet);
                Assert.Same(stats, TestSupport.Field<PhoenixStatistics.GUI.fr_Main>(main, "Stata").StatManager);
                agenda.Close();
                // Once its window is closed, the button opens a new agenda, bringing the count
                // back to six.
                TestSupport.Call(main, "MenuClick_Cala", null, EventArgs.Empty);
                Assert.NotSame(agenda, TestSupport.Field<PhoenixAgenda.GUI.fr_Main>(main, "Cala"));
                Assert.Equal(6, main.MdiChildren.Length);
                main.Dispose();
            });
        }

        [Fact]
        public void AMissingDatabaseIsAskedForAndTheChosenFileIsUsed()
        {
            TestSupport.OnUiThread(() =>
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\Phoenix", false);
                int meetings = -1;
                // The first answer acknowledges the not-found message, the second chooses the file
                // in the file dialog, and the third reads the main window.
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK),
                    delegate(Form dialog)
                    {
                        // The file dialog is reached through private members of the Windows Forms
                        // implementation in use: the path is written into its file name box and
                        // its Open button handler is invoked.
                        FileDialog files = (FileDialog)typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files)).Text = vDatabase;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new object[] { null, EventArgs.Empty });
                    },
                    delegate(Form main)
                    {
                        meetings = ((System.Collections.IList)Get(Get(main, "MeetingSet"), "MeetingList")).Count;
                        main.Close();
                    });
                TestSupport.RunProgram("PhoenixCommander.exe", null);
                Assert.Contains("La base de données n'a pas été trouvée", seen[0]);
                Assert.Equal(1, meetings);
            });
        }

        [Fact]
        public void CancellingTheDatabaseChoiceEndsTheProgram()
        {
            TestSupport.OnUiThread(() =>
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\Phoenix", false);
                // Three answers are offered, yet only two windows open: the message and the
                // cancelled file dialog. A count of two therefore shows that no main window
                // followed.
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK), TestSupport.Close(DialogResult.Cancel), TestSupport.Close(DialogResult.Cancel));
                TestSupport.RunProgram("PhoenixCommander.exe", null);
                Assert.Equal(2, seen.Count);
                Assert.Contains("Sélection de la base de données...", seen[1]);
            });
        }
    }
}
