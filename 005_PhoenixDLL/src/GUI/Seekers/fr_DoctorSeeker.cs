/*
 * Lets the user find a doctor by typing a name and first name and choosing treating doctor or
 * homeopath. Each change to these filters starts a background thread that runs
 * ThreadDoctor.ProcessOnName with the values read at that moment, first aborting a search that is
 * still running. Double-clicking a selected row in the inherited result grid copies its cells into
 * vDoctorManager and closes with OK. The Sans Médecin button also closes with OK, but returns a
 * fresh DoctorManager; in both cases the caller reads the result from SelectedItem. ExecuteAdd
 * opens the doctor editor in add mode.
 */
using System;
using System.Windows.Forms;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.Class.Managers;
using System.Data.OleDb;
using Utils.DataBase;
using PhoenixDLL.Class;

namespace PhoenixDLL.GUI.Seekers
{
    /// <summary>
    /// Formulaire de recherche de médecin
    /// </summary>
    public class fr_DoctorSeeker : Root.fr_RootSeeker
    {
        private System.Windows.Forms.TableLayoutPanel tlp_Info;
        private System.Windows.Forms.GroupBox gb_Name;
        private System.Windows.Forms.GroupBox gb_Surname;
        private System.Windows.Forms.GroupBox gb_Speciality;
        private System.Windows.Forms.RadioButton rb_Medic;
        private System.Windows.Forms.RadioButton rb_Homeopath;
        private System.Windows.Forms.TextBox tb_Nom;
        private System.Windows.Forms.TextBox tb_Prenom;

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

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Info = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Name = new System.Windows.Forms.GroupBox();
            this.tb_Nom = new System.Windows.Forms.TextBox();
            this.gb_Surname = new System.Windows.Forms.GroupBox();
            this.tb_Prenom = new System.Windows.Forms.TextBox();
            this.gb_Speciality = new System.Windows.Forms.GroupBox();
            this.btn_NoneDoctor = new System.Windows.Forms.Button();
            this.rb_Homeopath = new System.Windows.Forms.RadioButton();
            this.rb_Medic = new System.Windows.Forms.RadioButton();
            this.tlp_Info.SuspendLayout();
            this.gb_Name.SuspendLayout();
            this.gb_Surname.SuspendLayout();
            this.gb_Speciality.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Info
            // 
            this.tlp_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlp_Info.ColumnCount = 2;
            this.tlp_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tlp_Info.Controls.Add(this.gb_Name, 0, 0);
            this.tlp_Info.Controls.Add(this.gb_Surname, 0, 1);
            this.tlp_Info.Controls.Add(this.gb_Speciality, 1, 0);
            this.tlp_Info.Location = new System.Drawing.Point(0, 2);
            this.tlp_Info.Name = "tlp_Info";
            this.tlp_Info.RowCount = 2;
            this.tlp_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Info.Size = new System.Drawing.Size(517, 86);
            this.tlp_Info.TabIndex = 0;
            // 
            // gb_Name
            // 
            this.gb_Name.Controls.Add(this.tb_Nom);
            this.gb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Name.Location = new System.Drawing.Point(3, 3);
            this.gb_Name.Name = "gb_Name";
            this.gb_Name.Size = new System.Drawing.Size(278, 37);
            this.gb_Name.TabIndex = 0;
            this.gb_Name.TabStop = false;
            this.gb_Name.Text = "Nom";
            // 
            // tb_Nom
            // 
            this.tb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Nom.Location = new System.Drawing.Point(3, 16);
            this.tb_Nom.Name = "tb_Nom";
            this.tb_Nom.Size = new System.Drawing.Size(272, 20);
            this.tb_Nom.TabIndex = 0;
            this.tb_Nom.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // gb_Surname
            // 
            this.gb_Surname.Controls.Add(this.tb_Prenom);
            this.gb_Surname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Surname.Location = new System.Drawing.Point(3, 46);
            this.gb_Surname.Name = "gb_Surname";
            this.gb_Surname.Size = new System.Drawing.Size(278, 37);
            this.gb_Surname.TabIndex = 1;
            this.gb_Surname.TabStop = false;
            this.gb_Surname.Text = "Prénom";
            // 
            // tb_Prenom
            // 
            this.tb_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Prenom.Location = new System.Drawing.Point(3, 16);
            this.tb_Prenom.Name = "tb_Prenom";
            this.tb_Prenom.Size = new System.Drawing.Size(272, 20);
            this.tb_Prenom.TabIndex = 0;
            this.tb_Prenom.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // gb_Speciality
            // 
            this.gb_Speciality.Controls.Add(this.btn_NoneDoctor);
            this.gb_Speciality.Controls.Add(this.rb_Homeopath);
            this.gb_Speciality.Controls.Add(this.rb_Medic);
            this.gb_Speciality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Speciality.Location = new System.Drawing.Point(287, 3);
            this.gb_Speciality.Name = "gb_Speciality";
            this.tlp_Info.SetRowSpan(this.gb_Speciality, 2);
            this.gb_Speciality.Size = new System.Drawing.Size(227, 80);
            this.gb_Speciality.TabIndex = 1;
            this.gb_Speciality.TabStop = false;
            this.gb_Speciality.Text = "Spécialité";
            // 
            // btn_NoneDoctor
            // 
            this.btn_NoneDoctor.Location = new System.Drawing.Point(7, 51);
            this.btn_NoneDoctor.Name = "btn_NoneDoctor";
            this.btn_NoneDoctor.Size = new System.Drawing.Size(214, 23);
            this.btn_NoneDoctor.TabIndex = 2;
            this.btn_NoneDoctor.Text = "Sans Médecin";
            this.btn_NoneDoctor.UseVisualStyleBackColor = true;
            this.btn_NoneDoctor.Click += new System.EventHandler(this.btn_NoneDoctor_Click);
            // 
            // rb_Homeopath
            // 
            this.rb_Homeopath.AutoSize = true;
            this.rb_Homeopath.Location = new System.Drawing.Point(124, 23);
            this.rb_Homeopath.Name = "rb_Homeopath";
            this.rb_Homeopath.Size = new System.Drawing.Size(86, 17);
            this.rb_Homeopath.TabIndex = 1;
            this.rb_Homeopath.Text = "Homéopathe";
            this.rb_Homeopath.UseVisualStyleBackColor = true;
            this.rb_Homeopath.CheckedChanged += new System.EventHandler(this.Event_CheckedChanged);
            // 
            // rb_Medic
            // 
            this.rb_Medic.AutoSize = true;
            this.rb_Medic.Checked = true;
            this.rb_Medic.Location = new System.Drawing.Point(16, 23);
            this.rb_Medic.Name = "rb_Medic";
            this.rb_Medic.Size = new System.Drawing.Size(101, 17);
            this.rb_Medic.TabIndex = 0;
            this.rb_Medic.TabStop = true;
            this.rb_Medic.Text = "Médecin traitant";
            this.rb_Medic.UseVisualStyleBackColor = true;
            this.rb_Medic.CheckedChanged += new System.EventHandler(this.Event_CheckedChanged);
            // 
            // fr_DoctorSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.tlp_Info);
            this.Name = "fr_DoctorSeeker";
            this.Controls.SetChildIndex(this.tlp_Info, 0);
            this.tlp_Info.ResumeLayout(false);
            this.gb_Name.ResumeLayout(false);
            this.gb_Name.PerformLayout();
            this.gb_Surname.ResumeLayout(false);
            this.gb_Surname.PerformLayout();
            this.gb_Speciality.ResumeLayout(false);
            this.gb_Speciality.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the result returned through SelectedItem: ExecuteDoubleClick fills it in place,
        /// and btn_NoneDoctor_Click replaces it with a new object.
        /// </summary>
        private DoctorManager vDoctorManager = new DoctorManager();

        public System.Windows.Forms.Button btn_NoneDoctor;
        
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public fr_DoctorSeeker()
        {
            // rb_Medic is checked in InitializeComponent before its CheckedChanged handler is
            // attached, so building the form starts no search; the first search runs on the first
            // filter change.
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Evénement de changement du text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_TextChanged(object sender,EventArgs e)
        {
            // The marquee is set on the UI thread before the worker starts.
            tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
            // Starts a new search when none exists or the last one has finished; the filter values
            // are read here on the UI thread and passed to ThreadDoctor together with this form.
            if (th_Seeker == null || th_Seeker.IsAlive==false)
            {
                ThreadDoctor th_Doctor = new ThreadDoctor(tb_Nom.Text, tb_Prenom.Text, rb_Medic.Checked, rb_Homeopath.Checked,this);
                th_Seeker = new System.Threading.Thread(th_Doctor.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
            else
            {
                // A search that is still running is aborted before its replacement starts, so
                // quickly typing "Dup" starts three searches, and the first two are aborted as
                // each next letter arrives.
                if (th_Seeker != null)
                    th_Seeker.Abort();
                ThreadDoctor th_Doctor = new ThreadDoctor(tb_Nom.Text, tb_Prenom.Text, rb_Medic.Checked, rb_Homeopath.Checked, this);
                th_Seeker = new System.Threading.Thread(th_Doctor.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
        }

        /// <summary>
        /// Evénement de changement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Event_CheckedChanged(object sender, EventArgs e)
        {
            // Switching specialty raises this handler once for each of the two radio buttons, so
            // two searches start back to back, and the earlier one is aborted if it is still
            // running.
            tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
            if (th_Seeker == null || th_Seeker.IsAlive == false)
            {
                ThreadDoctor th_Doctor = new ThreadDoctor(tb_Nom.Text, tb_Prenom.Text, rb_Medic.Checked, rb_Homeopath.Checked, this);
                th_Seeker = new System.Threading.Thread(th_Doctor.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
            else
            {
                if (th_Seeker != null)
                    th_Seeker.Abort();
                ThreadDoctor th_Doctor = new ThreadDoctor(tb_Nom.Text, tb_Prenom.Text, rb_Medic.Checked, rb_Homeopath.Checked, this);
                th_Seeker = new System.Threading.Thread(th_Doctor.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
        }

        private void btn_NoneDoctor_Click(object sender, EventArgs e)
        {
            // An empty doctor (id 0) is stored by PatientManager as no doctor.
            vDoctorManager = new DoctorManager();
            // Closes with OK even though no row was picked, so a caller that checks only
            // DialogResult receives the new DoctorManager through SelectedItem.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Execute...()

        /// <summary>
        /// On double click event
        /// </summary>
        protected override void ExecuteDoubleClick()
        {
            // Nothing happens when no row is selected; otherwise only SelectedRows[0] is copied.
            if (dgv_Results.SelectedRows.Count != 0)
            {
                // Cells are looked up by column name, so the grid filled by the search must have
                // these exact columns; a DBNull cell leaves that field of vDoctorManager
                // unchanged.
                if (!dgv_Results.SelectedRows[0].Cells["Adresse"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.Adresse = (String)dgv_Results.SelectedRows[0].Cells["Adresse"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["CodePostal"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.CodePostal = (string)dgv_Results.SelectedRows[0].Cells["CodePostal"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Fax"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.Fax = (string)dgv_Results.SelectedRows[0].Cells["Fax"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["id_Medecin"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.ID = (int)dgv_Results.SelectedRows[0].Cells["id_Medecin"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Homeopathe"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.IsHomeo = (bool)dgv_Results.SelectedRows[0].Cells["Homeopathe"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["MedecinTraitant"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.IsMedecin = (bool)dgv_Results.SelectedRows[0].Cells["MedecinTraitant"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Nom"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.Nom = (string)dgv_Results.SelectedRows[0].Cells["Nom"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Prenom"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.Prenom = (string)dgv_Results.SelectedRows[0].Cells["Prenom"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Telephone"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.Telephone = (string)dgv_Results.SelectedRows[0].Cells["Telephone"].Value;
                if (!dgv_Results.SelectedRows[0].Cells["Ville"].Value.Equals(System.DBNull.Value))
                    vDoctorManager.Ville = (string)dgv_Results.SelectedRows[0].Cells["Ville"].Value;
                
                // Setting DialogResult before Close lets a ShowDialog caller tell a real pick from
                // a window closed any other way.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// On add event
        /// </summary>
        protected override void ExecuteAdd()
        {
            // Opens the doctor editor modally in Add mode with a new DoctorManager, keeping its
            // width and setting its height to 400; the editor is disposed as soon as ShowDialog
            // returns.
            fr_DoctorManager fr_Doctor = new fr_DoctorManager();
            fr_Doctor.Use = Managers.Use.Add;
            fr_Doctor.Manager = new DoctorManager();
            fr_Doctor.Size = new System.Drawing.Size(fr_Doctor.Size.Width, 400);
            fr_Doctor.ShowDialog();
            fr_Doctor.Dispose();
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Doctor Manager for result
        /// </summary>
        public DoctorManager SelectedItem
        {
            // Meaningful once the dialog has closed with OK; until then it holds the DoctorManager
            // created with the form.
            get { return vDoctorManager; }
        }

        #endregion

    }
}
