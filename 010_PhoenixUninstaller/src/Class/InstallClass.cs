/*
 * Hooks the Windows Installer uninstall step. After the base uninstall, it reads the install
 * folder from the Path value under HKCU\Software\Phoenix\Phoenix, deletes that folder and then
 * that subkey, and finally deletes the whole HKCU\Software\Phoenix tree. Failures are shown in
 * French message boxes instead of being thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PhoenixUninstaller.Class
{
    [RunInstaller(true)]
    public class InstallClass : Installer
    {
        public override void Uninstall(IDictionary savedState)
        {
            // The base uninstall runs first, so the folder and registry cleanup only happen if it
            // returns without throwing.
            base.Uninstall(savedState);
            FinishRemove();
        }

        private void FinishRemove()
        {
            RegistryKey baseKey = Registry.CurrentUser;
            RegistryKey mainKey = baseKey.OpenSubKey(@"Software\Phoenix\Phoenix\", false);
            // If the subkey is missing, the folder is left in place, but the tree deletion below
            // still runs.
            if (mainKey == null)
            {
                MessageBox.Show("Les informations d'installation de Phoenix sont corrompues", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    string installedPath = (string)mainKey.GetValue("Path");
                    // The delete is recursive. If it throws, the subkey is kept. A missing folder
                    // is reported as already uninstalled, while an access error is dropped without
                    // a message.
                    Directory.Delete(installedPath, true);
                    // The parent is reopened with write access, because the handle above is
                    // read-only and DeleteSubKey acts on the parent.
                    mainKey = baseKey.OpenSubKey(@"Software\Phoenix\", true);
                    mainKey.DeleteSubKey("Phoenix");
                }
                catch (DirectoryNotFoundException)
                {
                    MessageBox.Show("Phoenix est déjà désinstallé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            RegistryKey softwareKey = baseKey.OpenSubKey(@"Software\\", true);
            if (softwareKey != null)
            {
                try
                {
                    // Unlike the form's FinishRemove, this deletes the tree whether or not other
                    // parts are still registered under it.
                    softwareKey.DeleteSubKeyTree("Phoenix");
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
