using System;
using System.Threading;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Seekers.Root {
    /// <summary>
    /// Racine des fenêtres de recherche
    /// </summary>
    public partial class fr_RootSeeker : Form {
        // Variables internes
        /// <summary>
        /// Thread de recherche
        /// </summary>
        protected Thread th_Seeker;

        /// <summary>
        /// StatusStrip
        /// </summary>
        protected StatusStrip ss_Status;

        /// <summary>
        /// ProgressBar de la StatusStrip
        /// </summary>
        public ToolStripProgressBar tsPB_ProgressBar;

        /// <summary>
        /// DataGridView contenant les résultats
        /// </summary>
        public DataGridView dgv_Results;

        /// <summary>
        /// Menu contextuel
        /// </summary>
        private ContextMenuStrip cms_Context;

        /// <summary>
        /// Option permettant d'ajouter un élément
        /// </summary>
        private ToolStripMenuItem ajouterToolStripMenuItem;
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public fr_RootSeeker() {
            // Cancel is the default result, so closing the window without picking a row returns
            // Cancel.
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
        }

        #region Methodes
        /// <summary>
        /// Permet de gérer le double click sur DGV
        /// </summary>
        /// <param name="sender">Envoyeur de l'event</param>
        /// <param name="e">Arguments associés à l'event</param>
        private void Dgv_DoubleClick(object sender, EventArgs e) {
            ExecuteDoubleClick();
        }

        /// <summary>
        /// Permet de gérer l'event sur une touche pressée
        /// </summary>
        /// <param name="sender">Envoyeur de l'event</param>
        /// <param name="e">Arguments associés à l'event</param>
        private void Event_KeyPressed(object sender, KeyEventArgs e) {
            ExecuteKeyPressed(e);
        }

        /// <summary>
        /// Permet de Gérer le OnClick d'ajouter sur le menu contextuel
        /// </summary>
        /// <param name="sender">Envoyeur de l'event</param>
        /// <param name="e">Arguments associés à l'event</param>
        private void Event_Add(object sender, EventArgs e) {
            ExecuteAdd();
        }
        #endregion

        #region Executes
        /// <summary>
        /// Execute le double click
        /// </summary>
        protected virtual void ExecuteDoubleClick() {
            // A double-click only counts as a choice when a row is selected. Subclasses call this
            // first and then read the row.
            if (dgv_Results.SelectedRows.Count > 0)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Execute l'event KeyPressed
        /// </summary>
        /// <param name="e">Arguments associés à l'event</param>
        protected void ExecuteKeyPressed(KeyEventArgs e) {
            // Return picks a row only when the grid holds exactly one. With several rows it does
            // nothing, so the user must double-click. KeyPreview on the form lets the key arrive
            // here from the text boxes.
            if (e.KeyCode == Keys.Return) {
                if (dgv_Results.SelectedRows.Count < 1)
                    return;
                else {
                    if (dgv_Results.Rows.Count == 1)
                        ExecuteDoubleClick();
                }
            }
        }

        /// <summary>
        /// Execute le menu contextuel
        /// </summary>
        protected virtual void ExecuteAdd() {
            // Forms that do not override this show a message instead of an add form.
            MessageBox.Show("Le menu d'ajout n'existe pas pour cette fenêtre!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
