/*
 * Runs the uninstaller's main window. On load, it enables one check box for each part registered
 * under HKCU\Software\Phoenix. The button then removes each ticked part in a fixed order. For each
 * part, it reads the install folder from the part's Path value, kills named processes (only for
 * the suite and Cala), deletes the folder recursively, deletes the part's subkey, disables the box
 * and calls FinishRemove. The designer creates every box disabled, so a part that is not found at
 * load can never be ticked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PhoenixUninstaller.GUI
{
    public partial class fr_Main : Form
    {
        public fr_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It only enables boxes and never ticks them, so nothing is
        /// removed until the user chooses.
        /// </summary>
        private void Event_Load(object sender, EventArgs e)
        {
            RegistryKey r_BaseKey = Registry.CurrentUser;
            RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
            // When this key is absent, every box stays disabled, and the button then does nothing
            // because no box can be checked.
            if (r_MainKey != null) //phoenix things are inside
            {
                // Only the names of direct subkeys matter here. Values on the key and deeper keys
                // play no part in which boxes are enabled.
                string[] r_SubKeyNames = r_MainKey.GetSubKeyNames();
                foreach (string subKey in r_SubKeyNames)
                {
                    // Names are matched ignoring case, as Mono's registry gives them in lower
                    // case, and unknown subkeys are ignored. The suite itself lives in a subkey
                    // that is also named Phoenix.
                    switch (subKey.ToLower())
                    {
                        case "cala":
                            cb_Cala.Enabled = true;
                            break;
                        case "pata":
                            cb_Pata.Enabled = true;
                            break;
                        case "poto":
                            cb_Poto.Enabled = true;
                            break;
                        case "paga":
                            cb_Paga.Enabled = true;
                            break;
                        case "stata":
                            cb_Stata.Enabled = true;
                            break;
                        case "phoenix":
                            cb_PhoenixSuite.Enabled = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each ticked part is handled on its own, in the order suite, Cala, Paga, Pata, Poto,
        /// Stata. A failure in one part is shown and the later parts are still tried.
        /// </summary>
        private void Click_Process(object sender, EventArgs e)
        {
            if (cb_PhoenixSuite.Checked)
            {
                RegistryKey r_BaseKey = Registry.CurrentUser;
                // The subkey is opened read-only, only to read Path. A missing subkey is shown as
                // corrupt install data.
                RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\Phoenix\", false);
                if (r_MainKey == null)
                {
                    MessageBox.Show("Les informations d'installation de Phoenix sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Close does not leave this method, so the checks for the remaining ticked
                    // parts below still run.
                    Close();
                }
                else
                {
                    Process[] r_Processes;
                    try
                    {
                        // Running instances are killed first so that files they hold open do not
                        // make the folder delete fail. Only the suite and Cala do this; Paga,
                        // Pata, Poto and Stata go straight to the delete.
                        r_Processes = Process.GetProcessesByName("PhoenixCommander");
                        foreach (Process r_Process in r_Processes)
                        {
                            // Kill does not wait for the process to exit. If files are still
                            // locked when the folder is deleted, the resulting IOException is
                            // handled below.
                            r_Process.Kill();
                        }
                        string r_InstalledPath = (string)r_MainKey.GetValue("Path");
                        // The folder goes first and the subkey only after it. A failed delete
                        // therefore leaves the part registered and its box enabled, so it can be
                        // tried again.
                        Directory.Delete(r_InstalledPath, true);
                        // The parent is reopened with write access, because the handle above is
                        // read-only and DeleteSubKey must be called on the parent.
                        r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
                        r_MainKey.DeleteSubKey("Phoenix");
                        // Disabling the box does not clear its tick. A second click therefore
                        // finds the subkey gone and takes the missing-key branch above.
                        cb_PhoenixSuite.Enabled = false;
                        // This runs after every successful part, so the parent key is removed by
                        // whichever removal leaves it with no subkeys.
                        FinishRemove();

                    }
                    catch (DirectoryNotFoundException)
                    {
                        // The exception is raised by Directory.Delete, which skips DeleteSubKey,
                        // so the subkey stays and the box stays enabled.
                        MessageBox.Show("Phoenix est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                    {
                        // Access errors, and files that a running program keeps open, are only
                        // shown. The part stays registered, and the next ticked part is still
                        // handled.
                        MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // This block follows the same steps as the suite's, with Cala's subkey and the
            // PhoenixAgenda process name.
            if (cb_Cala.Checked)
            {
                RegistryKey r_BaseKey = Registry.CurrentUser;
                RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\Cala\", false);
                if (r_MainKey == null)
                {
                    MessageBox.Show("Les informations d'installation de Cala sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    Process[] r_Processes;
                    try
                    {
                        // For example, if two PhoenixAgenda instances are running, both are killed
                        // before the folder is deleted.
                        r_Processes = Process.GetProcessesByName("PhoenixAgenda");
                        foreach (Process r_Process in r_Processes)
                        {
                            r_Process.Kill();
                        }
                        string r_InstalledPath = (string)r_MainKey.GetValue("Path");
                        Directory.Delete(r_InstalledPath, true);
                        r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
                        r_MainKey.DeleteSubKey("Cala");
                        cb_Cala.Enabled = false;
                        FinishRemove();
                    }
                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show("Cala est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                    {
                        MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // From here on, no processes are killed. Each block repeats the folder-then-subkey
            // steps with its own subkey name.
            if (cb_Paga.Checked)
            {
                RegistryKey r_BaseKey = Registry.CurrentUser;
                RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\Paga\", false);
                if (r_MainKey == null)
                {
                    MessageBox.Show("Les informations d'installation de Paga sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    try
                    {
                        string r_InstalledPath = (string)r_MainKey.GetValue("Path");
                        Directory.Delete(r_InstalledPath, true);
                        r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
                        // The name passed to DeleteSubKey must match the subkey whose Path was
                        // read above. Otherwise the wrong part would be unregistered.
                        r_MainKey.DeleteSubKey("Paga");
                        cb_Paga.Enabled = false;
                        FinishRemove();
                    }
                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show("Paga est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                    {
                        MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // Pata is handled after Paga, even though its box sits above Paga's in the designer
            // layout.
            if (cb_Pata.Checked)
            {
                RegistryKey r_BaseKey = Registry.CurrentUser;
                RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\Pata\", false);
                if (r_MainKey == null)
                {
                    MessageBox.Show("Les informations d'installation de Pata sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    try
                    {
                        string r_InstalledPath = (string)r_MainKey.GetValue("Path");
                        Directory.Delete(r_InstalledPath, true);
                        r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
                        r_MainKey.DeleteSubKey("Pata");
                        cb_Pata.Enabled = false;
                        FinishRemove();
                    }
                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show("Pata est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                    {
                        MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            // This block repeats the same steps for Poto, with its own subkey and messages.
            if (cb_Poto.Checked)
            {
                RegistryKey r_BaseKey = Registry.CurrentUser;
                RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\Poto\", false);
                if (r_MainKey == null)
                {
                    MessageBox.Show("Les informations d'installation de Poto sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    try
                    {
                        string r_InstalledPath = (string)r_MainKey.GetValue("Path");
                        Directory.Delete(r_InstalledPath, true);
                        r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
                        r_MainKey.DeleteSubKey("Poto");
                        cb_Poto.Enabled = false;
                        FinishRemove();
                    }
                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show("Poto est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                    {
                        MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            // Stata is handled last, so any error message for it appears after those of all the
            // other ticked parts.
            if (cb_Stata.Checked)
            {
                RegistryKey r_BaseKey = Registry.CurrentUser;
                RegistryKey r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\Stata\", false);
                if (r_MainKey == null)
                {
                    MessageBox.Show("Les informations d'installation de Stata sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
                else
                {
                    try
                    {
                        string r_InstalledPath = (string)r_MainKey.GetValue("Path");
                        Directory.Delete(r_InstalledPath, true);
                        r_MainKey = r_BaseKey.OpenSubKey(@"Software\Phoenix\", true);
                        r_MainKey.DeleteSubKey("Stata");
                        cb_Stata.Enabled = false;
                        FinishRemove();
                    }
                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show("Stata est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                    {
                        MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
        }

        /// <summary>
        /// Deletes HKCU\Software\Phoenix, with the options' path, once no part is registered
        /// under it. It is called after every successful removal. Failures other than a missing key
        /// are shown, never rethrown.
        /// </summary>
        private void FinishRemove()
        {
            RegistryKey baseKey = Registry.CurrentUser;
            RegistryKey mainKey = baseKey.OpenSubKey(@"Software\\", true);
            // The read-only handle is used only for SubKeyCount. For example, after Cala is
            // removed while Paga remains, the count is 1 and nothing is deleted.
            RegistryKey phoenixKey = baseKey.OpenSubKey(@"Software\Phoenix\", false);
            // All three conditions are needed: a missing Software or Phoenix key skips the
            // deletion instead of throwing.
            if (mainKey != null && phoenixKey != null && phoenixKey.SubKeyCount == 0)
            {
                try
                {
                    mainKey.DeleteSubKeyTree("Phoenix");
                }
                catch (ArgumentException)
                {
                    //registry doesnt exist anymore
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Une erreur est intervenue:" + "\r\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
