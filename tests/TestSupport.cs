// Helpers of the tests: a fresh database made from GestionPatient.sql, calls to a form's own
// handlers, and answers to the dialogs those handlers open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PhoenixDLL.Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: AssemblyFixture(typeof(Phoenix.Tests.WindowsCleanup))]

namespace Phoenix.Tests
{
    /// <summary>
    /// At the end of the run, closes the windows the tests left open and lets their finalizers
    /// run while the display is still there.
    /// </summary>
    public sealed class WindowsCleanup : IDisposable
    {
        public void Dispose()
        {
            TestSupport.OnUiThread(delegate()
            {
                List<Form> open = new List<Form>();
                foreach (Form form in Application.OpenForms) open.Add(form);
                foreach (Form form in open) form.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
        }
    }

    static class TestSupport
    {
        static readonly List<Timer> vPending = new List<Timer>();
        static readonly System.Collections.Concurrent.BlockingCollection<Action> vUiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        static System.Threading.Thread vUiThread;

        /// <summary>
        /// Runs a test's body on the one thread that owns every window of the tests, as a program
        /// has one UI thread; a failure is thrown again to the test.
        /// </summary>
        public static void OnUiThread(Action body)
        {
            lock (vUiWork)
                if (vUiThread == null)
                {
                    vUiThread = new System.Threading.Thread(delegate()
                    {
                        // Between tests the thread goes on handling its windows' messages, so a
                        // lookup thread's Invoke still gets through.
                        while (true)
                        {
                            Action work;
                            if (vUiWork.TryTake(out work, 20)) work();
                            else Application.DoEvents();
                        }
                    });
                    vUiThread.IsBackground = true;
                    vUiThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    vUiThread.Start();
                }
            Exception failure = null;
            using (System.Threading.ManualResetEventSlim done = new System.Threading.ManualResetEventSlim())
            {
                vUiWork.Add(delegate() { try { body(); } catch (Exception e) { failure = e; } finally { done.Set(); } });
                done.Wait();
            }
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// A new database from the schema, in a temporary folder, set as the options' database.
        /// </summary>
        public static string FreshDatabase()
        {
            // Answers a test left unused must not answer the next test's windows.
            foreach (Timer pending in vPending)
                pending.Stop();
            vPending.Clear();
            string folder = Path.Combine(Path.GetTempPath(), "phoenix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "GestionPatient.mdb");
            string schema = Path.Combine(Path.GetDirectoryName(typeof(TestSupport).Assembly.Location), "GestionPatient.sql");
            Process sqlite = Process.Start(new ProcessStartInfo("sqlite3", "\"" + file + "\"") { RedirectStandardInput = true, UseShellExecute = false });
            sqlite.StandardInput.Write(File.ReadAllText(schema));
            sqlite.StandardInput.Close();
            sqlite.WaitForExit();
            Options.GetInstance().Path = file;
            return file;
        }

        /// <summary>
        /// Calls a handler (or any method) of an object by name, as its event would.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Answers, in order, the modal windows that the next calls open: each answer gets the
        /// window and closes it. Returns the titles of the windows answered.
        /// </summary>
        public static List<string> Answer(params Action<Form>[] answers)
        {
            List<string> seen = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                if (queue.Count == 0) { timer.Stop(); return; }
                Form top = null;
                foreach (Form form in Application.OpenForms)
                    // A dialog, or the main window of a program that RunProgram started.
                    if ((form.Modal || (form.Name == "fr_Main" && !form.IsMdiChild && form.GetType().Assembly != typeof(TestSupport).Assembly)) && form.Visible) top = form;
                if (top == null) return;
                seen.Add(top.Name + "|" + top.Text + "|" + MessageText(top));
                // An answer may itself wait for the window (Pump): no other tick meanwhile.
                timer.Stop();
                queue.Dequeue()(top);
                timer.Start();
            };
            timer.Start();
            vPending.Add(timer);
            return seen;
        }

        /// <summary>
        /// The text of a message box (its labels), empty for another window.
        /// </summary>
        public static string MessageText(Form form)
        {
            FieldInfo info = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return info == null ? "" : (string)info.GetValue(form);
        }

        /// <summary>
        /// Lets the forms' events run until the condition holds (at most 10 s).
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(until(), "the window did not reach the expected state");
        }

        /// <summary>
        /// Runs the Main of a built program of bin/ (the README's build makes them) in this
        /// process, on its own options file (or the one given), with its options pointed at the
        /// database given (none: the program's default, next to this test exe, where there is none,
        /// or the one the options file holds).
        /// </summary>
        public static void RunProgram(string exe, string database, string optionsFile = null)
        {
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(TestSupport).Assembly.Location), "..", "..", "..", ".."));
            Assembly program = Assembly.LoadFrom(Path.Combine(root, "bin", exe));
            Microsoft.Win32.RegistryKey phoenix = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Phoenix\");
            object options = phoenix.GetValue("Options");
            phoenix.SetValue("Options", optionsFile ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".srz"));
            try
            {
                // The program's options are read anew from the options file named above.
                Type optionsType = program.GetType("PhoenixDLL.Class.Options");
                optionsType.GetField("refOptions", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                if (database != null)
                {
                    object programOptions = optionsType.GetMethod("GetInstance").Invoke(null, null);
                    programOptions.GetType().GetProperty("Path").SetValue(programOptions, database, null);
                    programOptions.GetType().GetProperty("IsFirstInstance").SetValue(programOptions, false, null);
                }
                program.EntryPoint.Invoke(null, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            finally
            {
                phoenix.SetValue("Options", options);
            }
        }

        /// <summary>
        /// An answer that types a name into a patient seeker, waits for its rows and picks the
        /// first one by a double-click.
        /// </summary>
        public static Action<Form> PickPatient(string name)
        {
            return PickFirst("tb_Name", name);
        }

        /// <summary>
        /// The same for a seeker whose search box has another name (tb_Nom for the drugs).
        /// </summary>
        public static Action<Form> PickFirst(string box, string name)
        {
            return delegate(Form form)
            {
                Field<TextBox>(form, box).Text = name;
                DataGridView grid = Field<DataGridView>(form, "dgv_Results");
                Pump(() => grid.Rows.Count > 0);
                grid.Rows[0].Selected = true;
                Call(form, "ExecuteDoubleClick");
            };
        }

        /// <summary>
        /// An answer that presses OK on a manager form (fr_RootManager) after changing its manager.
        /// </summary>
        public static Action<Form> SaveManager<T>(Action<T> change)
        {
            return delegate(Form form)
            {
                change((T)form.GetType().GetProperty("Manager").GetValue(form, null));
                // Pressed after this answer returns, so the next answers can meet its messages.
                form.BeginInvoke(new Action(() => Call(form, "ProcessOK")));
            };
        }

        /// <summary>
        /// The columns a search grid shows share its width: each is wider than its share with one
        /// more column.
        /// </summary>
        public static void ShownColumnsFill(DataGridView grid)
        {
            List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.Visible) shown.Add(column);
            Assert.NotEmpty(shown);
            foreach (DataGridViewColumn column in shown)
                Assert.True(column.Width > grid.ClientSize.Width / (shown.Count + 1), column.Name + " is " + column.Width + " pixels wide in " + grid.ClientSize.Width);
        }

        public static Action<Form> Close(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }
    }
}
