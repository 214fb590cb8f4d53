/*
 * Edits a MutuelleManager in the inherited property grid and, when the user validates, saves it to
 * the Honoraire table through the manager's procedures. ProcessOK maps the vUse mode to Update,
 * Delete or Add. Errors are shown and logged, and the form closes in every case.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers.Root;
using Utils.Log;

namespace PhoenixDLL.GUI.Managers
{
    public class fr_MutuelleManager : fr_RootManager
    {
        public fr_MutuelleManager()
        {
            InitializeComponent();
        }

        private IContainer components = null;
        private MutuelleManager vMutuelleManager = new MutuelleManager();

        #region "Propriétées"

        public MutuelleManager Manager
        {
            get { return vMutuelleManager; }
            set 
            { 
                vMutuelleManager = value;
                // This reads back through the Manager property, which now returns the value just
                // stored, so the grid shows the new manager.
                pg_PropertyGrid.SelectedObject = Manager;
            }
        }

        #endregion

        #region Fonctions

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Gère le clic sur le boutton de validation
        /// </summary>
        protected override void ProcessOK()
        {
            try
            {
                switch (vUse)
                {
                    case Use.Modify:
                        vMutuelleManager.Update();
                        break;
                    case Use.Delete:
                        // Delete uses the manager's ID, which is -1 unless the manager was loaded
                        // by Create or given a key by Add.
                        vMutuelleManager.Delete();
                        break;
                    case Use.Add:
                        // After this call, the manager's ID holds the key returned by the insert
                        // procedure.
                        vMutuelleManager.Add();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _Ex)
            {
                MessageBox.Show("Une erreur est survenur pendant le traitement!\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(_Ex.Message, "fr_HonoraireManager.ProcessOK()", LogType.Erreur);
            }
            finally
            {
                Close();
            }
        }

        #endregion
    }
}
