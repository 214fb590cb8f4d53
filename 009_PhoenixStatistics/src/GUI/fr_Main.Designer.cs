namespace PhoenixStatistics.GUI
{
	using System.Windows.Forms;

	partial class fr_Main
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Composant généré par le Concepteur Windows Form

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoenixStatistics.GUI.fr_Main));
			this.zgc_RdvOnMonth = new ZedGraph.ZedGraphControl();
			this.zgc_Ages = new ZedGraph.ZedGraphControl();
			this.zgc_Sex = new ZedGraph.ZedGraphControl();
			this.tc_Tabs = new System.Windows.Forms.TabControl();
			this.tp_RendezVous = new System.Windows.Forms.TabPage();
			this.tp_Ages = new System.Windows.Forms.TabPage();
			this.tb_AgeMore = new System.Windows.Forms.TabPage();
			this.tlp_Misc = new System.Windows.Forms.TableLayoutPanel();
			this.zgc_AgeMoyenFemmes = new ZedGraph.ZedGraphControl();
			this.zgc_AgeMoyenHommes = new ZedGraph.ZedGraphControl();
			this.zgc_AgeMoyen = new ZedGraph.ZedGraphControl();
			this.gb_Ages = new System.Windows.Forms.GroupBox();
			this.lbl_AverageAge = new System.Windows.Forms.Label();
			this.lbl_AverageAgeFemme = new System.Windows.Forms.Label();
			this.lbl_AverageAgeHomme = new System.Windows.Forms.Label();
			this.tp_Sexes = new System.Windows.Forms.TabPage();
			this.tp_APropos = new System.Windows.Forms.TabPage();
			this.btn_About = new System.Windows.Forms.Button();
			this.tc_Tabs.SuspendLayout();
			this.tp_RendezVous.SuspendLayout();
			this.tp_Ages.SuspendLayout();
			this.tb_AgeMore.SuspendLayout();
			this.tlp_Misc.SuspendLayout();
			this.gb_Ages.SuspendLayout();
			this.tp_Sexes.SuspendLayout();
			this.tp_APropos.SuspendLayout();
			this.SuspendLayout();
			// 
			// zgc_RdvOnMonth
			// 
			this.zgc_RdvOnMonth.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zgc_RdvOnMonth.Enabled = false;
			this.zgc_RdvOnMonth.Location = new System.Drawing.Point(3, 3);
			this.zgc_RdvOnMonth.Name = "zgc_RdvOnMonth";
			this.zgc_RdvOnMonth.ScrollGrace = 0;
			this.zgc_RdvOnMonth.ScrollMaxX = 0;
			this.zgc_RdvOnMonth.ScrollMaxY = 0;
			this.zgc_RdvOnMonth.ScrollMaxY2 = 0;
			this.zgc_RdvOnMonth.ScrollMinX = 0;
			this.zgc_RdvOnMonth.ScrollMinY = 0;
			this.zgc_RdvOnMonth.ScrollMinY2 = 0;
			this.zgc_RdvOnMonth.Size = new System.Drawing.Size(1039, 639);
			this.zgc_RdvOnMonth.TabIndex = 2;
			// 
			// zgc_Ages
			// 
			this.zgc_Ages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zgc_Ages.Enabled = false;
			this.zgc_Ages.Location = new System.Drawing.Point(3, 3);
			this.zgc_Ages.Name = "zgc_Ages";
			this.zgc_Ages.ScrollGrace = 0;
			this.zgc_Ages.ScrollMaxX = 0;
			this.zgc_Ages.ScrollMaxY = 0;
			this.zgc_Ages.ScrollMaxY2 = 0;
			this.zgc_Ages.ScrollMinX = 0;
			this.zgc_Ages.ScrollMinY = 0;
			this.zgc_Ages.ScrollMinY2 = 0;
			this.zgc_Ages.Size = new System.Drawing.Size(1039, 639);
			this.zgc_Ages.TabIndex = 3;
			// 
			// zgc_Sex
			// 
			this.zgc_Sex.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zgc_Sex.Enabled = false;
			this.zgc_Sex.Location = new System.Drawing.Point(3, 3);
			this.zgc_Sex.Name = "zgc_Sex";
			this.zgc_Sex.ScrollGrace = 0;
			this.zgc_Sex.ScrollMaxX = 0;
			this.zgc_Sex.ScrollMaxY = 0;
			this.zgc_Sex.ScrollMaxY2 = 0;
			this.zgc_Sex.ScrollMinX = 0;
			this.zgc_Sex.ScrollMinY = 0;
			this.zgc_Sex.ScrollMinY2 = 0;
			this.zgc_Sex.Size = new System.Drawing.Size(1039, 639);
			this.zgc_Sex.TabIndex = 4;
			// 
			// tc_Tabs
			// 
			this.tc_Tabs.Controls.Add(this.tp_RendezVous);
			this.tc_Tabs.Controls.Add(this.tp_Ages);
			this.tc_Tabs.Controls.Add(this.tb_AgeMore);
			this.tc_Tabs.Controls.Add(this.tp_Sexes);
			this.tc_Tabs.Controls.Add(this.tp_APropos);
			this.tc_Tabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tc_Tabs.Location = new System.Drawing.Point(0, 0);
			this.tc_Tabs.Name = "tc_Tabs";
			this.tc_Tabs.SelectedIndex = 0;
			this.tc_Tabs.Size = new System.Drawing.Size(1053, 671);
			this.tc_Tabs.TabIndex = 5;
			// 
			// tp_RendezVous
			// 
			this.tp_RendezVous.Controls.Add(this.zgc_RdvOnMonth);
			this.tp_RendezVous.Location = new System.Drawing.Point(4, 22);
			this.tp_RendezVous.Name = "tp_RendezVous";
			this.tp_RendezVous.Padding = new System.Windows.Forms.Padding(3);
			this.tp_RendezVous.Size = new System.Drawing.Size(1045, 645);
			this.tp_RendezVous.TabIndex = 0;
			this.tp_RendezVous.Text = "Rendez-vous";
			this.tp_RendezVous.UseVisualStyleBackColor = true;
			// 
			// tp_Ages
			// 
			this.tp_Ages.Controls.Add(this.zgc_Ages);
			this.tp_Ages.Location = new System.Drawing.Point(4, 22);
			this.tp_Ages.Name = "tp_Ages";
			this.tp_Ages.Padding = new System.Windows.Forms.Padding(3);
			this.tp_Ages.Size = new System.Drawing.Size(1045, 645);
			this.tp_Ages.TabIndex = 1;
			this.tp_Ages.Text = "Ages";
			this.tp_Ages.UseVisualStyleBackColor = true;
			// 
			// tb_AgeMore
			// 
			this.tb_AgeMore.Controls.Add(this.tlp_Misc);
			this.tb_AgeMore.Location = new System.Drawing.Point(4, 22);
			this.tb_AgeMore.Name = "tb_AgeMore";
			this.tb_AgeMore.Padding = new System.Windows.Forms.Padding(3);
			this.tb_AgeMore.Size = new System.Drawing.Size(1045, 645);
			this.tb_AgeMore.TabIndex = 3;
			this.tb_AgeMore.Text = "Ages (suite)";
			this.tb_AgeMore.UseVisualStyleBackColor = true;
			// 
			// tlp_Misc
			// 
			this.tlp_Misc.ColumnCount = 2;
			this.tlp_Misc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_Misc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_Misc.Controls.Add(this.zgc_AgeMoyenFemmes, 0, 0);
			this.tlp_Misc.Controls.Add(this.zgc_AgeMoyenHommes, 1, 0);
			this.tlp_Misc.Controls.Add(this.zgc_AgeMoyen, 0, 1);
			this.tlp_Misc.Controls.Add(this.gb_Ages, 1, 1);
			this.tlp_Misc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_Misc.Location = new System.Drawing.Point(3, 3);
			this.tlp_Misc.Name = "tlp_Misc";
			this.tlp_Misc.RowCount = 2;
			this.tlp_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlp_Misc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tlp_Misc.Size = new System.Drawing.Size(1039, 639);
			this.tlp_Misc.TabIndex = 0;
			// 
			// zgc_AgeMoyenFemmes
			// 
			this.zgc_AgeMoyenFemmes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zgc_AgeMoyenFemmes.Enabled = false;
			this.zgc_AgeMoyenFemmes.Location = new System.Drawing.Point(3, 3);
			this.zgc_AgeMoyenFemmes.Name = "zgc_AgeMoyenFemmes";
			this.zgc_AgeMoyenFemmes.ScrollGrace = 0;
			this.zgc_AgeMoyenFemmes.ScrollMaxX = 0;
			this.zgc_AgeMoyenFemmes.ScrollMaxY = 0;
			this.zgc_AgeMoyenFemmes.ScrollMaxY2 = 0;
			this.zgc_AgeMoyenFemmes.ScrollMinX = 0;
			this.zgc_AgeMoyenFemmes.ScrollMinY = 0;
			this.zgc_AgeMoyenFemmes.ScrollMinY2 = 0;
			this.zgc_AgeMoyenFemmes.Size = new System.Drawing.Size(513, 313);
			this.zgc_AgeMoyenFemmes.TabIndex = 0;
			// 
			// zgc_AgeMoyenHommes
			// 
			this.zgc_AgeMoyenHommes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zgc_AgeMoyenHommes.Enabled = false;
			this.zgc_AgeMoyenHommes.Location = new System.Drawing.Point(522, 3);
			this.zgc_AgeMoyenHommes.Name = "zgc_AgeMoyenHommes";
			this.zgc_AgeMoyenHommes.ScrollGrace = 0;
			this.zgc_AgeMoyenHommes.ScrollMaxX = 0;
			this.zgc_AgeMoyenHommes.ScrollMaxY = 0;
			this.zgc_AgeMoyenHommes.ScrollMaxY2 = 0;
			this.zgc_AgeMoyenHommes.ScrollMinX = 0;
			this.zgc_AgeMoyenHommes.ScrollMinY = 0;
			this.zgc_AgeMoyenHommes.ScrollMinY2 = 0;
			this.zgc_AgeMoyenHommes.Size = new System.Drawing.Size(514, 313);
			this.zgc_AgeMoyenHommes.TabIndex = 1;
			// 
			// zgc_AgeMoyen
			// 
			this.zgc_AgeMoyen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zgc_AgeMoyen.Enabled = false;
			this.zgc_AgeMoyen.Location = new System.Drawing.Point(3, 322);
			this.zgc_AgeMoyen.Name = "zgc_AgeMoyen";
			this.zgc_AgeMoyen.ScrollGrace = 0;
			this.zgc_AgeMoyen.ScrollMaxX = 0;
			this.zgc_AgeMoyen.ScrollMaxY = 0;
			this.zgc_AgeMoyen.ScrollMaxY2 = 0;
			this.zgc_AgeMoyen.ScrollMinX = 0;
			this.zgc_AgeMoyen.ScrollMinY = 0;
			this.zgc_AgeMoyen.ScrollMinY2 = 0;
			this.zgc_AgeMoyen.Size = new System.Drawing.Size(513, 314);
			this.zgc_AgeMoyen.TabIndex = 2;
			// 
			// gb_Ages
			// 
			this.gb_Ages.Controls.Add(this.lbl_AverageAge);
			this.gb_Ages.Controls.Add(this.lbl_AverageAgeFemme);
			this.gb_Ages.Controls.Add(this.lbl_AverageAgeHomme);
			this.gb_Ages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gb_Ages.Location = new System.Drawing.Point(522, 322);
			this.gb_Ages.Name = "gb_Ages";
			this.gb_Ages.Size = new System.Drawing.Size(514, 314);
			this.gb_Ages.TabIndex = 3;
			this.gb_Ages.TabStop = false;
			this.gb_Ages.Text = "Ages";
			// 
			// lbl_AverageAge
			// 
			this.lbl_AverageAge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_AverageAge.AutoSize = true;
			this.lbl_AverageAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lbl_AverageAge.Location = new System.Drawing.Point(24, 90);
			this.lbl_AverageAge.Name = "lbl_AverageAge";
			this.lbl_AverageAge.Size = new System.Drawing.Size(41, 13);
			this.lbl_AverageAge.TabIndex = 2;
			this.lbl_AverageAge.Text = "label3";
			// 
			// lbl_AverageAgeFemme
			// 
			this.lbl_AverageAgeFemme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_AverageAgeFemme.AutoSize = true;
			this.lbl_AverageAgeFemme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lbl_AverageAgeFemme.Location = new System.Drawing.Point(24, 212);
			this.lbl_AverageAgeFemme.Name = "lbl_AverageAgeFemme";
			this.lbl_AverageAgeFemme.Size = new System.Drawing.Size(41, 13);
			this.lbl_AverageAgeFemme.TabIndex = 1;
			this.lbl_AverageAgeFemme.Text = "label2";
			// 
			// lbl_AverageAgeHomme
			// 
			this.lbl_AverageAgeHomme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lbl_AverageAgeHomme.AutoSize = true;
			this.lbl_AverageAgeHomme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.lbl_AverageAgeHomme.Location = new System.Drawing.Point(24, 151);
			this.lbl_AverageAgeHomme.Name = "lbl_AverageAgeHomme";
			this.lbl_AverageAgeHomme.Size = new System.Drawing.Size(41, 13);
			this.lbl_AverageAgeHomme.TabIndex = 0;
			this.lbl_AverageAgeHomme.Text = "label1";
			// 
			// tp_Sexes
			// 
			this.tp_Sexes.Controls.Add(this.zgc_Sex);
			this.tp_Sexes.Location = new System.Drawing.Point(4, 22);
			this.tp_Sexes.Name = "tp_Sexes";
			this.tp_Sexes.Padding = new System.Windows.Forms.Padding(3);
			this.tp_Sexes.Size = new System.Drawing.Size(1045, 645);
			this.tp_Sexes.TabIndex = 2;
			this.tp_Sexes.Text = "Sexes";
			this.tp_Sexes.UseVisualStyleBackColor = true;
			// 
			// tp_APropos
			// 
			this.tp_APropos.Controls.Add(this.btn_About);
			this.tp_APropos.Location = new System.Drawing.Point(4, 22);
			this.tp_APropos.Name = "tp_APropos";
			this.tp_APropos.Padding = new System.Windows.Forms.Padding(3);
			this.tp_APropos.Size = new System.Drawing.Size(1045, 645);
			this.tp_APropos.TabIndex = 4;
			this.tp_APropos.Text = "A propos";
			this.tp_APropos.UseVisualStyleBackColor = true;
			// 
			// btn_About
			// 
			this.btn_About.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_About.Location = new System.Drawing.Point(3, 3);
			this.btn_About.Name = "btn_About";
			this.btn_About.Size = new System.Drawing.Size(1039, 639);
			this.btn_About.TabIndex = 0;
			this.btn_About.Text = "A propos...";
			this.btn_About.UseVisualStyleBackColor = true;
			this.btn_About.Click += new System.EventHandler(this.Click_About);
			// 
			// fr_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1053, 671);
			this.Controls.Add(this.tc_Tabs);
			this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
			this.Name = "fr_Main";
			this.Text = "Phoenix - Stata";
			this.Load += new System.EventHandler(this.fr_Main_Load);
			this.tc_Tabs.ResumeLayout(false);
			this.tp_RendezVous.ResumeLayout(false);
			this.tp_Ages.ResumeLayout(false);
			this.tb_AgeMore.ResumeLayout(false);
			this.tlp_Misc.ResumeLayout(false);
			this.gb_Ages.ResumeLayout(false);
			this.gb_Ages.PerformLayout();
			this.tp_Sexes.ResumeLayout(false);
			this.tp_APropos.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private ZedGraph.ZedGraphControl zgc_RdvOnMonth;
		private ZedGraph.ZedGraphControl zgc_Ages;
		private ZedGraph.ZedGraphControl zgc_Sex;
		private System.Windows.Forms.TabControl tc_Tabs;
		private System.Windows.Forms.TabPage tp_RendezVous;
		private System.Windows.Forms.TabPage tp_Ages;
		private System.Windows.Forms.TabPage tp_Sexes;
		private System.Windows.Forms.TabPage tb_AgeMore;
		private TableLayoutPanel tlp_Misc;
		private ZedGraph.ZedGraphControl zgc_AgeMoyenFemmes;
		private ZedGraph.ZedGraphControl zgc_AgeMoyenHommes;
		private ZedGraph.ZedGraphControl zgc_AgeMoyen;
		private GroupBox gb_Ages;
		private Label lbl_AverageAge;
		private Label lbl_AverageAgeFemme;
		private Label lbl_AverageAgeHomme;
		private TabPage tp_APropos;
		private Button btn_About;
	}
}
