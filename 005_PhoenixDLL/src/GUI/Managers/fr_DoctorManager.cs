/*
 * Lets the user edit a DoctorManager in the property grid inherited from fr_RootManager and saves
 * it on validation. ProcessOK picks the action from vUse: Modify calls Update and Add calls Add,
 * while Delete raises an error instead of deleting. The form closes afterwards in every case.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Class.Interface;
using PhoenixDLL.GUI.Managers.Root;

namespace PhoenixDLL.GUI.Managers
{
    public class fr_DoctorManager : fr_RootManager
    {
        public fr_DoctorManager()
        {
            InitializeComponent();
        }

        # region "Attributs"
        DoctorManager vDoctorManager = new DoctorManager(); 
        private IContainer components = null;
        #endregion

        #region "Porpriétées"


        public DoctorManager Manager
        {
            get { return vDoctorManager; }
            // Assigning a manager also puts it in the grid, so the user edits the same object that
            // ProcessOK saves.
            set 
            { 
                vDoctorManager = value;
                pg_PropertyGrid.SelectedObject = vDoctorManager;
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
                        vDoctorManager.Update();
                        break;
                    case Use.Delete:
                        // Deletion always fails here. The exception goes to the catch below, which
                        // shows it, and the form still closes.
                        throw new Exception("A implémenter");
                    case Use.Add:
                        vDoctorManager.Add();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _Ex)
            {
                MessageBox.Show("Une erreur est survenur pendant le traitement de l'honoraire\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Because the form closes in finally, a failed save cannot be retried from this
                // form.
                Close();
            }
        }
        #endregion
    }
}
