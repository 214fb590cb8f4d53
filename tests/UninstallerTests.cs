// PhoenixUninstaller (010): the parts registered under HKCU\Software\Phoenix, removed through the
// window's own handlers, on keys and throw-away folders made here.
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Phoenix.Tests
{
    public class UninstallerTests
    {
        /// <summary>
        /// Leaves no Software\Phoenix key, whatever earlier tests or the window left. The key is
        /// deleted under the name the window opens it by, with the trailing backslash: under Mono
        /// a key left open under that name (by the window, by the programs that tests run in this
        /// process, and by RunProgram) stays reachable under it, even once deleted, until it is
        /// deleted so. It is made first, so that this deletion finds its folder.
        /// </summary>
        static void NoPhoenixKey()
        {
            Registry.CurrentUser.CreateSubKey(@"Software\Phoenix").Close();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Phoenix\", false);
        }

        static string Registered(string part)
        {
            string folder = Path.Combine(Path.GetTempPath(), "phoenix-" + part + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Options.srz"), "");
            // Closed, so that the values are written as a program's first start leaves them.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Phoenix\" + part))
                key.SetValue("Path", folder);
            return folder;
        }

        static CheckBox Box(Form window, string name)
        {
            return TestSupport.Field<CheckBox>(window, name);
        }

        [Fact]
        public void TheTickedPartIsRemovedWithItsFolderAndTheKeys()
        {
            TestSupport.OnUiThread(() =>
            {
                NoPhoenixKey();
                string cala = Registered("Cala");
                string pata = Registered("Pata");
                PhoenixUninstaller.GUI.fr_Main window = new PhoenixUninstaller.GUI.fr_Main();
                window.Show();
                Assert.True(Box(window, "cb_Cala").Enabled);
                Assert.True(Box(window, "cb_Pata").Enabled);
                Assert.False(Box(window, "cb_Poto").Enabled);
                Assert.False(Box(window, "cb_PhoenixSuite").Enabled);

                Box(window, "cb_Cala").Checked = true;
                TestSupport.Call(window, "Click_Process", null, EventArgs.Empty);
                Assert.False(Directory.Exists(cala));
                Assert.True(Directory.Exists(pata));
                Assert.Equal(pata, Registry.CurrentUser.OpenSubKey(@"Software\Phoenix\Pata").GetValue("Path"));
                Assert.False(Box(window, "cb_Cala").Enabled);

                // The last part removed takes the suite's key with it.
                Box(window, "cb_Cala").Checked = false;
                Box(window, "cb_Pata").Checked = true;
                TestSupport.Call(window, "Click_Process", null, EventArgs.Empty);
                Assert.False(Directory.Exists(pata));
                Assert.DoesNotContain("phoenix", Array.ConvertAll(Registry.CurrentUser.OpenSubKey("Software").GetSubKeyNames(), name => name.ToLower()));
                window.Dispose();
                NoPhoenixKey();
            });
        }

        [Fact]
        public void WithoutThePhoenixKeyNothingCanBeTicked()
        {
            TestSupport.OnUiThread(() =>
            {
                NoPhoenixKey();
                // What Event_Load opens, so that the window takes its branch for a missing key.
                Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\Phoenix\", true));
                PhoenixUninstaller.GUI.fr_Main window = new PhoenixUninstaller.GUI.fr_Main();
                window.Show();
                foreach (string box in new[] { "cb_PhoenixSuite", "cb_Cala", "cb_Pata", "cb_Poto", "cb_Paga", "cb_Stata" })
                    Assert.False(Box(window, box).Enabled);
                window.Dispose();
            });
        }
    }
}
