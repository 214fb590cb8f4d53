using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.GUI.Seekers.Root;
using Utils.DataBase;

namespace PhoenixDLL.GUI.Seekers
{
    partial class fr_DrugsSeeker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlp_Informations;
        private GroupBox gb_Nom;
        private Button btn_Type;
        private TextBox tb_Nom;
        private Label lbl_Type;

        DrugsManager vDrugsManager = new DrugsManager();


        public fr_DrugsSeeker()
        {
            InitializeComponent();
            base.Text = "Recherche de médicaments...";
        }

        void Click_Type(object sender, EventArgs e)
        {
            fr_DrugsTypeSeeker frame = new fr_DrugsTypeSeeker();
            frame.btn_Add.Visible = false;
            DialogResult result = frame.ShowDialog();
            if (result == DialogResult.OK)
            {
                lbl_Type.Text = frame.SelectedItem.Type;
                tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
                ThreadDrugs threadDrugs;
                if (th_Seeker == null || th_Seeker.IsAlive == false)
                {
                    threadDrugs = new ThreadDrugs(this);
                    threadDrugs.DrugsTypeManager = frame.SelectedItem;
                    th_Seeker = new System.Threading.Thread(threadDrugs.ProcessOnType);
                    th_Seeker.Name = "DataBase Thread";
                    th_Seeker.Start();
                }
                else
                {
                    if (th_Seeker != null)
                        th_Seeker.Abort();
                    threadDrugs = new ThreadDrugs(this);
                    threadDrugs.DrugsTypeManager = frame.SelectedItem;
                    th_Seeker = new System.Threading.Thread(threadDrugs.ProcessOnType);
                    th_Seeker.Name = "DataBase Thread";
                    th_Seeker.Start();
                }
            }
        }


        void Event_TextChanged(object sender, EventArgs e)
        {
            tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
            // On efface le type qui n'est plus selectionné
            lbl_Type.Text = "";
            ThreadDrugs threadDrugs;
            if (th_Seeker == null || th_Seeker.IsAlive == false)
            {
                threadDrugs = new ThreadDrugs(this);
                threadDrugs.DrugName = tb_Nom.Text;
                th_Seeker = new System.Threading.Thread(threadDrugs.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
            else
            {
                if (th_Seeker != null)
                    th_Seeker.Abort();
                threadDrugs = new ThreadDrugs(this);
                threadDrugs.DrugName = tb_Nom.Text;
                th_Seeker = new System.Threading.Thread(threadDrugs.ProcessOnName);
                th_Seeker.Name = "DataBase Thread";
                th_Seeker.Start();
            }
        }

        
        protected override void ExecuteDoubleClick()
        {
            if (this.dgv_Results.SelectedRows.Count < 1)
                return;

            vDrugsManager.DrugsType.ID = (int)dgv_Results.SelectedRows[0].Cells["id_Type"].Value;
            vDrugsManager.DrugsType = DrugsTypeManager.Create(vDrugsManager.DrugsType.ID);
            vDrugsManager.ID = (int)dgv_Results.SelectedRows[0].Cells["id_Medicament"].Value;
            vDrugsManager.Name = (string)dgv_Results.SelectedRows[0].Cells["Nom"].Value;
            // An empty remark may be stored as null.
            vDrugsManager.Remark = dgv_Results.SelectedRows[0].Cells["Rmq"].Value as string ?? "";
          
            base.ExecuteDoubleClick();
        }


        protected override void ExecuteAdd()
        {
            fr_DrugsManager frame = new fr_DrugsManager();
            frame.Manager = new DrugsManager();
            frame.Use = Managers.Use.Add;
            frame.ShowDialog();
        }


        public DrugsManager SelectedItem
        {
            get { return vDrugsManager; }
        }


		#region Windows Form Designer generated code



		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }



        private void InitializeComponent()
        {
            this.tlp_Informations = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Nom = new System.Windows.Forms.GroupBox();
            this.tb_Nom = new System.Windows.Forms.TextBox();
            this.btn_Type = new System.Windows.Forms.Button();
            this.lbl_Type = new System.Windows.Forms.Label();
            this.tlp_Informations.SuspendLayout();
            this.gb_Nom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Informations
            // 
            this.tlp_Informations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlp_Informations.ColumnCount = 2;
            this.tlp_Informations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Informations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 389F));
            this.tlp_Informations.Controls.Add(this.gb_Nom, 0, 0);
            this.tlp_Informations.Controls.Add(this.btn_Type, 0, 1);
            this.tlp_Informations.Controls.Add(this.lbl_Type, 1, 1);
            this.tlp_Informations.Location = new System.Drawing.Point(0, 1);
            this.tlp_Informations.Name = "tlp_Informations";
            this.tlp_Informations.RowCount = 2;
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_Informations.Size = new System.Drawing.Size(517, 87);
            this.tlp_Informations.TabIndex = 0;
            // 
            // gb_Nom
            // 
            this.tlp_Informations.SetColumnSpan(this.gb_Nom, 2);
            this.gb_Nom.Controls.Add(this.tb_Nom);
            this.gb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Nom.Location = new System.Drawing.Point(3, 3);
            this.gb_Nom.Name = "gb_Nom";
            this.gb_Nom.Size = new System.Drawing.Size(511, 52);
            this.gb_Nom.TabIndex = 1;
            this.gb_Nom.TabStop = false;
            this.gb_Nom.Text = "Nom du médicament";
            // 
            // tb_Nom
            // 
            this.tb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Nom.Location = new System.Drawing.Point(3, 16);
            this.tb_Nom.Name = "tb_Nom";
            this.tb_Nom.Size = new System.Drawing.Size(505, 20);
            this.tb_Nom.TabIndex = 0;
            this.tb_Nom.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // btn_Type
            // 
            this.btn_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Type.Location = new System.Drawing.Point(3, 61);
            this.btn_Type.Name = "btn_Type";
            this.btn_Type.Size = new System.Drawing.Size(122, 23);
            this.btn_Type.TabIndex = 1;
            this.btn_Type.Text = "Type du médicament";
            this.btn_Type.UseVisualStyleBackColor = true;
            this.btn_Type.Click += new System.EventHandler(this.Click_Type);
            // 
            // lbl_Type
            // 
            this.lbl_Type.AutoSize = true;
            this.lbl_Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Type.Location = new System.Drawing.Point(131, 58);
            this.lbl_Type.Name = "lbl_Type";
            this.lbl_Type.Size = new System.Drawing.Size(383, 29);
            this.lbl_Type.TabIndex = 2;
            this.lbl_Type.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fr_DrugsSeeker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(517, 712);
            this.Controls.Add(this.tlp_Informations);
            this.Name = "fr_DrugsSeeker";
            this.Controls.SetChildIndex(this.tlp_Informations, 0);
            this.tlp_Informations.ResumeLayout(false);
            this.tlp_Informations.PerformLayout();
            this.gb_Nom.ResumeLayout(false);
            this.gb_Nom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
