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

namespace Phoenix.Tests
{
    static class TestSupport
    {
        /// <summary>
        /// A new database from the schema, in a temporary folder, set as the options' database.
        /// </summary>
        public static string FreshDatabase()
        {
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
                throw e.InnerException;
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
                    if (form.Modal && form.Visible) top = form;
                if (top == null) return;
                seen.Add(top.Text + "|" + MessageText(top));
                queue.Dequeue()(top);
            };
            timer.Start();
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

        public static Action<Form> Close(DialogResult result)
        {
            return delegate(Form form) { form.DialogResult = result; };
        }
    }
}
