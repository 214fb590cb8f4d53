// PhoenixStatistics (009): StatManager's figures on a database of known patients and meetings,
// and the standalone program drawing them.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Components.Agenda.Management;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixStatistics.Class;
using Xunit;

namespace Phoenix.Tests
{
    public class StatisticsTests
    {
        /// <summary>
        /// Read once, so every birth date and age in a test run is computed from the same day.
        /// </summary>
        static readonly DateTime Today = DateTime.Today;

        public StatisticsTests()
        {
            TestSupport.FreshDatabase();
        }

        static void Known()
        {
            // Four patients: a woman of 40, a woman of 20, a man who is 39 until tomorrow, and a
            // man whose birth date is DateTime.MinValue. Three meetings belong to the first woman:
            // March 2025, March 2026 and December 2026.
            PatientManager woman = DataTests.NewPatient("Dupont", "Marie", Sex.Femme, Today.AddYears(-40));
            DataTests.NewPatient("Petit", "Anne", Sex.Femme, Today.AddYears(-20));
            PatientManager man = DataTests.NewPatient("Martin", "Paul", Sex.Homme, Today.AddYears(-40).AddDays(1));   // 39 until tomorrow
            DataTests.NewPatient("Sans", "Date", Sex.Homme, DateTime.MinValue);
            MeetingSet meetings = new MeetingSet();
            foreach (DateTime start in new[] { new DateTime(2025, 3, 10, 9, 0, 0), new DateTime(2026, 3, 11, 9, 0, 0), new DateTime(2026, 12, 1, 9, 0, 0) })
            {
                MeetingRow row = new MeetingRow();
                row.IDPatient = woman.IDPatient; row.StartDate = start; row.EndDate = start.AddHours(1); row.Title = "rdv";
                meetings.Add(row);
            }
        }

        [Fact]
        public void MeetingsAreCountedByCalendarMonth()
        {
            TestSupport.OnUiThread(() =>
            {
                Known();
                StatManager stats = new StatManager();
                stats.CalculateMeetingOnMonth();
                // Months are counted across years. Index 2 (March) gets both March meetings, index
                // 11 (December) gets one, and January gets none.
                Assert.Equal(12, stats.MeetingOnMonth.Length);
                Assert.Equal(2, stats.MeetingOnMonth[2]);
                Assert.Equal(1, stats.MeetingOnMonth[11]);
                Assert.Equal(0, stats.MeetingOnMonth[0]);
            });
        }

        [Fact]
        public void AgesAreListedWithTheirPatientsWomenAndMen()
        {
            TestSupport.OnUiThread(() =>
            {
                Known();
                StatManager stats = new StatManager();
                stats.CalculateAges();
                stats.CalculateWomenAges();
                stats.CalculateMenAges();
                // AgeList holds the distinct ages in order and Ages the number of patients at
                // each. The women are at 20 and 40, the man at 39. The patient born at MinValue
                // appears in none of them.
                Assert.Equal(new double[] { 20, 39, 40 }, stats.AgeList);
                Assert.Equal(new double[] { 1, 1, 1 }, stats.Ages);
                Assert.Equal(new double[] { 1, 0, 1 }, stats.WomenAges);
                Assert.Equal(new double[] { 0, 1, 0 }, stats.MenAges);
            });
        }

        [Fact]
        public void CountsAndAverageAges()
        {
            TestSupport.OnUiThread(() =>
            {
                Known();
                StatManager stats = new StatManager();
                stats.CalculateAllCount();
                stats.CalculateAllAverageAges();
                // The counts include the MinValue patient, so there are four in all and two men.
                Assert.Equal(4, stats.CountAll);
                Assert.Equal(2, stats.CountMen);
                Assert.Equal(2, stats.CountWomen);
                // The averages are (40 + 20 + 39) / 3 = 33, (40 + 20) / 2 = 30 for women, and 39
                // for men. The MinValue man is left out of the men's average.
                Assert.Equal(33, stats.AverageAge);
                Assert.Equal(30, stats.AverageWomenAge);
                Assert.Equal(39, stats.AverageMenAge);
            });
        }

        [Fact]
        public void AnEmptyDatabaseGivesEmptyFiguresThatDrawAndAboutOpens()
        {
            TestSupport.OnUiThread(() =>
            {
                PhoenixStatistics.GUI.fr_Main main = new PhoenixStatistics.GUI.fr_Main();
                // The figures are calculated before the window is shown, on a database with no
                // patients.
                main.CalculateStatistics();
                main.Show();
                Assert.Equal(0, main.StatManager.CountAll);
                Assert.Empty(main.StatManager.AgeList);
                // With no ages, the average is 0 rather than a failure.
                Assert.Equal(0, main.StatManager.AverageAge);
                List<string> seen = TestSupport.Answer(TestSupport.Close(DialogResult.OK));
                TestSupport.Call(main, "Click_About", null, EventArgs.Empty);
                Assert.StartsWith("fr_About|", seen[0]);
                main.Dispose();
            });
        }

        [Fact]
        public void TheStandaloneProgramDrawsTheDatabasesFigures()
        {
            TestSupport.OnUiThread(() =>
            {
                Known();
                // The database path is passed to the program as its argument so it reads the data
                // just added.
                string database = Options.GetInstance().Path;
                int[] drawn = null;
                // The delegate runs when the program's main form appears. It reads the figures by
                // reflection because it gets only a Form, then closes the form so the program
                // ends.
                TestSupport.Answer(delegate(Form main)
                {
                    object stats = main.GetType().GetProperty("StatManager").GetValue(main, null);
                    drawn = (int[])stats.GetType().GetProperty("MeetingOnMonth").GetValue(stats, null);
                    main.Close();
                });
                TestSupport.RunProgram("PhoenixStatistics.exe", database);
                // The program found both March meetings in the database it was given.
                Assert.Equal(2, drawn[2]);
            });
        }
    }
}
