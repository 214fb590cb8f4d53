/*
 * Edits a DrugsTypeManager in the inherited property grid and, on validation, calls Update, Delete
 * or Add according to the Use value set by the caller. Errors are shown to the user and logged.
 * The finally block closes the form whether the call worked or not.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Interface;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers.Root;
using Utils.Log;

namespace PhoenixDLL.GUI.Managers
{
    public class fr_DrugsTypeManager : fr_RootManager
    {
        public fr_DrugsTypeManager()
        {
            InitializeComponent();
        }

        # region "Attributs"
        private IContainer components = null;
        private DrugsTypeManager vDrugsTypeManager = new DrugsTypeManager(); 
        #endregion

        #region "Propriétées"

        public DrugsTypeManager Manager
        {
            get { return vDrugsTypeManager; }
            set 
            { 
                vDrugsTypeManager = value;
                // Setting a manager also puts it in the grid, so the object being edited and the
                // object being saved are the same.
                pg_PropertyGrid.SelectedObject = vDrugsTypeManager;
            }
        }


        #endregion

        #region "Fonctions"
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
                // vUse is the mode held by fr_RootManager. If it is none of the three modes,
                // nothing is saved, but the form still closes.
                switch (base.vUse)
                {
                    case Use.Modify:
                        vDrugsTypeManager.Update();
                        break;
                    case Use.Delete:
                        vDrugsTypeManager.Delete();
                        break;
                    case Use.Add:
                        vDrugsTypeManager.Add();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _Ex)
            {
                MessageBox.Show("Une erreur est survenur pendant le traitement!\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(_Ex.Message, "fr_DrugsTypeManager.ProcessOK()", LogType.Erreur);
            }
            finally
            {
                // This runs after both success and failure, so a failed save has to be redone by
                // reopening the form.
                Close();
            }
        }
        #endregion
    }
}
