namespace PhoenixDLL.GUI.Seekers
{
    partial class fr_PatientSeeker
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Nom = new System.Windows.Forms.GroupBox();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.gb_Prenom = new System.Windows.Forms.GroupBox();
            this.tb_Surname = new System.Windows.Forms.TextBox();
            this.tlp_General.SuspendLayout();
            this.gb_Nom.SuspendLayout();
            this.gb_Prenom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 1;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.gb_Nom, 0, 0);
            this.tlp_General.Controls.Add(this.gb_Prenom, 0, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tableLayoutPanel1";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Size = new System.Drawing.Size(517, 88);
            this.tlp_General.TabIndex = 0;
            // 
            // gb_Nom
            // 
            this.gb_Nom.Controls.Add(this.tb_Name);
            this.gb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Nom.Location = new System.Drawing.Point(3, 3);
            this.gb_Nom.Name = "gb_Nom";
            this.gb_Nom.Size = new System.Drawing.Size(511, 38);
            this.gb_Nom.TabIndex = 0;
            this.gb_Nom.TabStop = false;
            this.gb_Nom.Text = "Nom";
            // 
            // tb_Name
            // 
            this.tb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Name.Location = new System.Drawing.Point(3, 16);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(505, 20);
            this.tb_Name.TabIndex = 0;
            this.tb_Name.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // gb_Prenom
            // 
            this.gb_Prenom.Controls.Add(this.tb_Surname);
            this.gb_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Prenom.Location = new System.Drawing.Point(3, 47);
            this.gb_Prenom.Name = "gb_Prenom";
            this.gb_Prenom.Size = new System.Drawing.Size(511, 38);
            this.gb_Prenom.TabIndex = 1;
            this.gb_Prenom.TabStop = false;
            this.gb_Prenom.Text = "Prénom";
            // 
            // tb_Surname
            // 
            this.tb_Surname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Surname.Location = new System.Drawing.Point(3, 16);
            this.tb_Surname.Name = "tb_Surname";
            this.tb_Surname.Size = new System.Drawing.Size(505, 20);
            this.tb_Surname.TabIndex = 0;
            this.tb_Surname.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // fr_PatientSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.tlp_General);
            this.Name = "fr_PatientSeeker";
            this.Text = "Recherche de patients";
            this.Load += new System.EventHandler(this.Event_LoadFrame);
            this.Controls.SetChildIndex(this.tlp_General, 0);
            this.tlp_General.ResumeLayout(false);
            this.gb_Nom.ResumeLayout(false);
            this.gb_Nom.PerformLayout();
            this.gb_Prenom.ResumeLayout(false);
            this.gb_Prenom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Nom;
        private System.Windows.Forms.GroupBox gb_Prenom;
        public System.Windows.Forms.TextBox tb_Name;
        public System.Windows.Forms.TextBox tb_Surname;
    }
}
