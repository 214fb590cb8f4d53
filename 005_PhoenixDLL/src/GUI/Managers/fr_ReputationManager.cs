using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Class.Interface;
using PhoenixDLL.GUI.Managers.Root;

namespace PhoenixDLL.GUI.Managers
{
    /// <summary>
    /// Edit form for one reputation.
    /// </summary>
    public class fr_ReputationManager : fr_RootManager
    {
        private ReputationManager vReputationManager = new ReputationManager();

        # region "Fonctions"

        public fr_ReputationManager()
        {
            InitializeComponent();
        }

        private IContainer components = null;

        /// <summary>
        /// Gère le clic sur le boutton de validation
        /// </summary>
        protected override void ProcessOK()
        {
            try
            {
                switch (vUse)
                {
                    // Qualified name, here and below, for the same Use values the other forms use.
                    case GUI.Managers.Use.Add:
                        vReputationManager.Add();
                        break;
                    case GUI.Managers.Use.Delete:
                        // Delete is not supported: it throws, the catch shows the message, and the
                        // form still closes.
                        throw new Exception("A implémenter");
                    case GUI.Managers.Use.Modify:
                        vReputationManager.Update();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception _Ex)
            {
                // No log is written here, unlike the drug forms.
                MessageBox.Show("Une erreur est survenur pendant le traitement de l'honoraire\r\n" + _Ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes on every path, success or failure.
                Close();
            }
        }
        #endregion

        # region "Porpriétées"

        public ReputationManager Manager
        {
            get { return vReputationManager; }
            set 
            { 
                vReputationManager = value;
                // Binds the grid to the new value through the getter.
                pg_PropertyGrid.SelectedObject = Manager;
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Désactive toutes les ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
