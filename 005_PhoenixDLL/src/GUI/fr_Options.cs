/*
 * Edits the object returned by Options.GetInstance() in a property grid that fills the form, with
 * Annuler and OK buttons below it. Both buttons only set DialogResult and close the form. The grid
 * writes edited values straight into that object, and this form keeps no copy to restore, so
 * values edited before Cancel are already applied.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.Class;

namespace PhoenixDLL.GUI
{
    /// <summary>
    /// Formulaire d'options
    /// </summary>
    public class fr_Options : Form
    {
        private TableLayoutPanel tlp_General;
        private Button btn_Cancel;
        private Button btn_OK;
        private PropertyGrid pg_Properties;
        protected Options options = Options.GetInstance();

        /// <summary>
        /// Constructeur
        /// </summary>
        public fr_Options()
        {
            InitializeComponent();
            // From here on, every edit in the grid goes directly to the options object.
            pg_Properties.SelectedObject = options;
        }

        /// <summary>
        /// OnClickimplementation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, EventArgs e)
        {
            // Enter also reaches this handler, because btn_OK is the form's AcceptButton.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// OnClick implementation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Escape also triggers this through CancelButton, and btn_Cancel already carries
            // DialogResult.Cancel from the designer, so the result is Cancel either way.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.pg_Properties = new System.Windows.Forms.PropertyGrid();
            this.tlp_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.btn_Cancel, 0, 1);
            this.tlp_General.Controls.Add(this.btn_OK, 1, 1);
            this.tlp_General.Controls.Add(this.pg_Properties, 0, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlp_General.Size = new System.Drawing.Size(619, 530);
            this.tlp_General.TabIndex = 0;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Location = new System.Drawing.Point(3, 493);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(303, 34);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_OK.Location = new System.Drawing.Point(312, 493);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(304, 34);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // pg_Properties
            // 
            this.tlp_General.SetColumnSpan(this.pg_Properties, 2);
            this.pg_Properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pg_Properties.Location = new System.Drawing.Point(3, 3);
            this.pg_Properties.Name = "pg_Properties";
            this.pg_Properties.Size = new System.Drawing.Size(613, 484);
            this.pg_Properties.TabIndex = 2;
            // 
            // fr_Options
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(619, 530);
            this.Controls.Add(this.tlp_General);
            this.Name = "fr_Options";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.tlp_General.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Variables

        /// <summary>
        /// Contenant des composants requis
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

    }
}
