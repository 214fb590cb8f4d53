/*
 * Edits a DrugsManager in the inherited property grid and saves it when the user validates.
 * ProcessOK chooses Update, Delete or Add from vUse and closes the form inside each branch, so the
 * form can stay open when nothing is done. Before adding, it checks that a drug type was chosen.
 * Errors are shown and logged, and then the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.GUI.Managers.Root;
using PhoenixDLL.Class.Interface;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.Log;

namespace PhoenixDLL.GUI.Managers
{
    public class fr_DrugsManager : fr_RootManager
    {
        public fr_DrugsManager()
        {
            InitializeComponent();
        }

        #region "Attributs"
        
        private IContainer components = null;
        private DrugsManager vDrugsManager = new DrugsManager(); 

        #endregion

        #region "Propriétées"
        public DrugsManager Manager
        {
            get { return vDrugsManager; }
            set 
            { 
                vDrugsManager = value;
                // The grid edits this same object, so the changes made there are what Update or
                // Add send.
                pg_PropertyGrid.SelectedObject = vDrugsManager;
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
                switch (vUse)
                {
                    case Use.Modify:
                        vDrugsManager.Update();
                        Close();
                        break;
                    case Use.Delete:
                        vDrugsManager.Delete();
                        Close();
                        break;
                    case Use.Add:
                        // A type ID below 1 means no type was picked. Returning here keeps the
                        // form open, so the user can choose a type and validate again.
                        if (vDrugsManager.DrugsType.ID < 1)
                        {
                            MessageBox.Show("Veuillez choisir un type pour ce médicament!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        vDrugsManager.Add();
                        Close();
                        break;
                    // Any other vUse value leaves the form open, since this branch does not call
                    // Close.
                    default:
                        break;
                }
            }
            catch (Exception _Ex)
            {
                MessageBox.Show("Une erreur est survenue!\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(_Ex.Message, "fr_DrugsManager.ProcessOK()", LogType.Erreur);
                // On failure the form still closes, unlike in the missing-type case.
                Close();
            }
        }

        #endregion
    }
}
