// The shared core (002 agenda parts, 005 options and registry) as the programs use it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Components.Agenda.Management;
using Microsoft.Win32;
using PhoenixDLL.Class;
using PhoenixDLL.RegistryConfiguration;
using Utils.Misc;
using Xunit;

namespace Phoenix.Tests
{
    public class SharedCoreTests
    {
        static MeetingRow Meeting(int id, DateTime start, int minutes, string title)
        {
            MeetingRow row = new MeetingRow();
            // The meeting's end is the start plus the given minutes.
            row.IDMeeting = id; row.StartDate = start; row.EndDate = start.AddMinutes(minutes); row.Title = title;
            return row;
        }

        /// <summary>
        /// The layout of 5 December 2026 in a day view 650 wide.
        /// </summary>
        static Hours DayOf(params MeetingRow[] meetings)
        {
            Hours hours = new Hours();
            // The height of 1200 leaves room for the whole day, and the width of 650 is the right
            // edge that a lone meeting reaches.
            hours.SizeOfComponent = new Size(650, 1200);
            hours.DateToDisplay = new DateTime(2026, 12, 5);
            hours.MeetingList = new List<MeetingRow>(meetings);
            return hours;
        }

        [Fact]
        public void MonthGridStartsOnMondayAndCountsMeetingsOfEachDay()
        {
            TestSupport.OnUiThread(() =>
            {
            Days days = new Days(new Size(705, 421), 20);
            days.MeetingList = new List<MeetingRow> {
                Meeting(1, new DateTime(2026, 12, 5, 9, 0, 0), 30, "a"),
                Meeting(2, new DateTime(2026, 12, 5, 11, 0, 0), 30, "b"),
                Meeting(3, new DateTime(2027, 1, 5, 9, 0, 0), 30, "other month") };
            // The grid starts on Monday, so cell 0 is 30 November (Before), cell n is the n-th of
            // December, and cell 32 is 1 January (After). Cell 5 is the 5th, with its two
            // meetings; the January meeting is not counted.
            days.Date = new DateTime(2026, 12, 1);   // a Tuesday

            Assert.Equal(CasePositionInMonth.Before, days[0].Position);
            Assert.Equal("1", days[1].DayNumber);
            Assert.Equal("31", days[31].DayNumber);
            Assert.Equal(CasePositionInMonth.After, days[32].Position);
            Assert.Equal("2 rdv", days[5].Text);
            Assert.Equal("", days[6].Text);

            days.Date = new DateTime(2027, 2, 1);   // a Monday: cell 5 is the 6th, with no meeting
            Assert.Equal("", days[5].Text);
            days.Date = DateTime.Today;
            Assert.True(days.IsActualMonth);
            Assert.Equal(DateTime.Today.Day.ToString(), days[days.TodayIndex].DayNumber);
            // TodayIndex is -1 whenever the shown month is not the current one.
            days.Date = DateTime.Today.AddMonths(1);
            Assert.False(days.IsActualMonth);
            Assert.Equal(-1, days.TodayIndex);
            });
        }

        [Fact]
        public void DayLayoutGivesOverlappingMeetingsTheirOwnColumn()
        {
            TestSupport.OnUiThread(() =>
            {
            // The meetings are given out of order, and the third falls on another day. Only the
            // two on the 5th are kept, sorted by start.
            Hours hours = DayOf(
                Meeting(2, new DateTime(2026, 12, 5, 9, 30, 0), 60, "Second rdv"),
                Meeting(1, new DateTime(2026, 12, 5, 9, 0, 0), 60, "Premier rdv"),
                Meeting(3, new DateTime(2026, 12, 6, 9, 0, 0), 60, "autre jour"));

            Assert.Equal(2, hours.Hour.Count);
            Assert.Equal(1, hours.Hour[0].IDMeeting);   // sorted by start
            List<DayRectangleInfo> first = hours.ListToDraw.FindAll(r => r.IDMeeting == 1);
            List<DayRectangleInfo> second = hours.ListToDraw.FindAll(r => r.IDMeeting == 2);
            // Each 60-minute meeting yields two rectangles. Since 9:00 sits at 18 HEADER_HEIGHTs,
            // each half hour from midnight is one HEADER_HEIGHT tall, so a meeting covers two
            // rows.
            Assert.Equal(2, first.Count);
            Assert.Equal(2, second.Count);
            Assert.Equal(MeetingPosition.StartingMeeting, first[0].Position);
            Assert.Equal("Premier rdv", first[0].Text);
            Assert.Equal(18 * Hours.HEADER_HEIGHT, first[0].Rectangle.Y);
            Assert.Equal(300, first[0].Rectangle.Width);
            // The later meeting overlaps the first, so it is put in a column to its right.
            Assert.True(second[0].Rectangle.X > first[0].Rectangle.X);
            });
        }

        [Fact]
        public void DayLayoutShortensTitlesInThreeColumnsAndKeepsASingleMeetingInside()
        {
            TestSupport.OnUiThread(() =>
            {
            // Meetings 1 to 3 overlap at 10:00 and need three columns, which makes the titles
            // shorter. "Contrôle" becomes "C", the three words become their initials "PAD" (the
            // double space adds nothing), and "Visite annuelle" becomes its last word. The meeting
            // at 14:00 is alone and spans from the hour column to the right edge.
            Hours hours = DayOf(
                Meeting(1, new DateTime(2026, 12, 5, 9, 0, 0), 90, "Contrôle"),
                Meeting(2, new DateTime(2026, 12, 5, 9, 30, 0), 60, "Point  administration départementale"),
                Meeting(3, new DateTime(2026, 12, 5, 10, 0, 0), 60, "Visite annuelle"),
                Meeting(4, new DateTime(2026, 12, 5, 14, 0, 0), 60, "Seul"));

            Assert.Equal("C", hours.ListToDraw.Find(r => r.IDMeeting == 1).Text);
            Assert.Equal("PAD", hours.ListToDraw.Find(r => r.IDMeeting == 2).Text);
            Assert.Equal("annuelle", hours.ListToDraw.Find(r => r.IDMeeting == 3).Text);
            DayRectangleInfo single = hours.ListToDraw.Find(r => r.IDMeeting == 4);
            Assert.Equal(Hours.COLUMN_WIDTH, single.Rectangle.X);
            Assert.Equal(650, single.Rectangle.Right);
            });
        }

        [Fact]
        public void ADragOnTheDayAsksForItsHalfHoursAndAReleaseOutsideAsksForNothing()
        {
            TestSupport.OnUiThread(() =>
            {
            Form form = new Form();
            // The form gives the docked day view a real size for the layout.
            form.ClientSize = new Size(700, 500);
            Components.Agenda.GUI.DayAgenda day = new Components.Agenda.GUI.DayAgenda();
            day.Dock = DockStyle.Fill;
            form.Controls.Add(day);
            form.Show();
            day.DateToDisplay = new DateTime(2026, 12, 5);
            day.MeetingList = new List<MeetingRow>();
            List<Components.Agenda.GUI.MeetingEventArgs> asked = new List<Components.Agenda.GUI.MeetingEventArgs>();
            day.MeetingAsked += (sender, e) => asked.Add(e);
            Func<int, int, MouseEventArgs> at = (x, y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

            // Pressing 5 units into the 9:00 row and releasing in the 10:00 row asks for a meeting
            // from 9:00 to 10:00.
            TestSupport.Call(day, "Event_MouseDown", null, at(100, 18 * Hours.HEADER_HEIGHT + 5));
            TestSupport.Call(day, "Event_MouseUp", null, at(100, 20 * Hours.HEADER_HEIGHT + 5));
            Assert.Single(asked);
            Assert.Equal(new DateTime(2026, 12, 5, 9, 0, 0), asked[0].StartingHour);
            Assert.Equal(new DateTime(2026, 12, 5, 10, 0, 0), asked[0].EndingHour);

            TestSupport.Call(day, "Event_MouseDown", null, at(100, 18 * Hours.HEADER_HEIGHT + 5));
            // Row 60 lies past the 48 half-hour rows of a day, so a release there raises nothing
            // and the list still holds one entry.
            TestSupport.Call(day, "Event_MouseUp", null, at(100, 60 * Hours.HEADER_HEIGHT));
            Assert.Single(asked);
            form.Dispose();
            });
        }

        [Fact]
        public void OptionsAreSavedAndReadBackThroughTheSerializer()
        {
            TestSupport.OnUiThread(() =>
            {
            // Options is a single shared instance, so these values stay set for every later user
            // of it in the process.
            Options options = Options.GetInstance();
            options.SMTPServer = "127.0.0.1";
            options.SMTPPort = 2525;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".srz");
            Serializer.Serialize(options, file);

            Options read = (Options)Serializer.Deserialize(file);
            Assert.Equal("127.0.0.1", read.SMTPServer);
            Assert.Equal(2525, read.SMTPPort);
            // A field left untouched also comes back equal after the round trip.
            Assert.Equal(options.DaysBackColor, read.DaysBackColor);
            Assert.Throws<FileNotFoundException>(() => Serializer.Deserialize(file + ".missing"));
            // A missing folder gives a different exception from a missing file.
            Assert.Throws<DirectoryNotFoundException>(() => new Serializer(Path.Combine(file + ".missing", "Options.srz")).Serialize(options));
            });
        }

        [Fact]
        public void LogGoesOnInTheFileWrittenLast()
        {
            string folder = Path.Combine(ApplicationPath.CommandPath, "Log");
            // This write comes before Directory.GetFiles, which throws if the Log folder does not
            // yet exist.
            Utils.Log.Log.Instance.Write("start");
            foreach (string old in Directory.GetFiles(folder)) File.Delete(old);
            DateTime written = DateTime.Now.AddHours(-1);
            // Eleven files are made: Log.wlg and Log_1 to Log_10, each written a minute later than
            // the one before. Ten are 250001 characters long, and Log_10, the newest, holds only
            // 10.
            for (int i = 0; i <= 10; i++)
            {
                string file = Path.Combine(folder, i == 0 ? "Log.wlg" : "Log_" + i + ".wlg");
                File.WriteAllText(file, new string('x', i == 10 ? 10 : 250001));
                File.SetLastWriteTime(file, written.AddMinutes(i));
            }

            Utils.Log.Log.Instance.Write("onzième fichier", "SharedCoreTests");
            // The next entry goes into Log_10, the file written last, so no twelfth file appears.
            Assert.Equal(11, Directory.GetFiles(folder).Length);
            Assert.Contains("onzième fichier", File.ReadAllText(Path.Combine(folder, "Log_10.wlg")));
        }

        [Fact]
        public void RegistryRecordsTheFirstStartAndTellsAMovedInstall()
        {
            TestSupport.OnUiThread(() =>
            {
            // The false argument makes the delete quiet when the key is missing, so the test
            // starts without a recorded install.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\Dela", false);
            Options.GetInstance().IsFirstInstance = false;

            // The first run records the command path under "Path" and returns true. A second run
            // with the same path also returns true.
            Assert.True(new RegistryManager(PhoenixSuite.Dela).ProcessRegistry());
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Phoenix\Dela", true);
            Assert.Equal(ApplicationPath.CommandPath, key.GetValue("Path"));
            Assert.True(new RegistryManager(PhoenixSuite.Dela).ProcessRegistry());

            key.SetValue("Path", "/elsewhere");
            RegistryManager moved = new RegistryManager(PhoenixSuite.Dela);
            // A recorded path that differs from the current one makes ProcessRegistry return
            // false. ResetPath then writes the current path back.
            Assert.False(moved.ProcessRegistry());
            moved.ResetPath();
            Assert.Equal(ApplicationPath.CommandPath, Registry.CurrentUser.OpenSubKey(@"Software\Phoenix\Dela").GetValue("Path"));
            key.SetValue("Path", "/elsewhere");
            // The parameterless constructor, with PhoenixSuite set afterwards, resets the path the
            // same way.
            RegistryManager named = new RegistryManager();
            named.PhoenixSuite = PhoenixSuite.Dela;
            named.ResetPath();
            Assert.Equal(ApplicationPath.CommandPath, Registry.CurrentUser.OpenSubKey(@"Software\Phoenix\Dela").GetValue("Path"));
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\Dela", false);
            });
        }
    }
}
