/*
 * Shows today's meetings and the patients whose balance is above zero, both read from a Jet OLE DB
 * database, and lets the user record a meeting's attendance and payment or take a payment off a
 * debt. Double-clicking a row in either grid copies that row's ids and balance into fields. The OK
 * and pay buttons later write from those fields, not from the current selection. Every database
 * call builds its connection string from conStr plus the path held by Options. After each write,
 * both grids are reloaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using PhoenixDLL.Class;
using PhoenixDLL.GUI;
using PhoenixDLL.Class.Managers;

namespace PhoenixMoney.GUI
{
	public class fr_Main : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tc_General;
		private System.Windows.Forms.TabPage tp_Today;
		private System.Windows.Forms.TabPage tp_Endettes;
		private System.Windows.Forms.TableLayoutPanel tlp_Today;
		private System.Windows.Forms.DataGridView dgv_Today;
		private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aProposToolStripMenuItem;
        private TableLayoutPanel tlp_Informations;
        private Label lbl_Nom_Prenom;
        private GroupBox gb_Came;
        private GroupBox gb_Payed;
        private RadioButton rb_Came_No;
        private RadioButton rb_Came_Yes;
        private RadioButton rb_Payed_No;
        private RadioButton rb_Payed_Yes;
        private TableLayoutPanel tlp_Buttons;
        private Button btn_OK;
        private Button btn_Cancel;
        private GroupBox gb_PayedSum;
        private Label lbl_Sur;
        private TextBox tb_APayer;
        private GroupBox gb_BadPayeur;
        private RadioButton rb_BadPayeur_No;
        private RadioButton rb_BadPayeur_Yes;
        private StatusStrip ss_Status;
        private ToolStripProgressBar tspb_ProgressBar;
        /// <summary>
        /// Stays -1 until a row of today's grid has been loaded, and Click_OK does nothing while it
        /// is -1.
        /// </summary>
        private int vIDPatient = -1;
        /// <summary>
        /// The meeting and the balance of the row loaded with vIDPatient, which Click_OK writes
        /// whatever row is selected since.
        /// </summary>
        private int vIDRdv = -1;
        private float vDette = 0;
        /// <summary>
        /// The Data Source value is left open after its quote. Each method appends the path and a
        /// closing quote, so a path of base.mdb gives Data Source="base.mdb".
        /// </summary>
        private string conStr = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                    "Data Source=\"";
        private TableLayoutPanel tlp_GottaPay;
        private DataGridView dgv_Dettes;
        private Button btn_Pay;
        private TextBox tb_DebtPayed;
        /// <summary>
        /// Set by the debt-grid double-click as a truncated whole number. btn_Pay_Click subtracts
        /// the typed amount from it and writes the result to the patient in
        /// vSelectedDebtsIDPatient.
        /// </summary>
        private int vSelectedDebts = 0;
        private int vSelectedDebtsIDPatient = -1;
        private ToolStripMenuItem tsMenu_Fichier;
        private ToolStripMenuItem rafraîchirToolStripMenuItem;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public fr_Main()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.tc_General = new System.Windows.Forms.TabControl();
            this.tp_Today = new System.Windows.Forms.TabPage();
            this.tlp_Today = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Today = new System.Windows.Forms.DataGridView();
            this.tlp_Informations = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Nom_Prenom = new System.Windows.Forms.Label();
            this.gb_PayedSum = new System.Windows.Forms.GroupBox();
            this.lbl_Sur = new System.Windows.Forms.Label();
            this.tb_APayer = new System.Windows.Forms.TextBox();
            this.gb_Payed = new System.Windows.Forms.GroupBox();
            this.rb_Payed_No = new System.Windows.Forms.RadioButton();
            this.rb_Payed_Yes = new System.Windows.Forms.RadioButton();
            this.gb_Came = new System.Windows.Forms.GroupBox();
            this.rb_Came_No = new System.Windows.Forms.RadioButton();
            this.rb_Came_Yes = new System.Windows.Forms.RadioButton();
            this.gb_BadPayeur = new System.Windows.Forms.GroupBox();
            this.rb_BadPayeur_No = new System.Windows.Forms.RadioButton();
            this.rb_BadPayeur_Yes = new System.Windows.Forms.RadioButton();
            this.tlp_Buttons = new System.Windows.Forms.TableLayoutPanel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tp_Endettes = new System.Windows.Forms.TabPage();
            this.tlp_GottaPay = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Dettes = new System.Windows.Forms.DataGridView();
            this.btn_Pay = new System.Windows.Forms.Button();
            this.tb_DebtPayed = new System.Windows.Forms.TextBox();
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsMenu_Fichier = new System.Windows.Forms.ToolStripMenuItem();
            this.rafraîchirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.tspb_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tc_General.SuspendLayout();
            this.tp_Today.SuspendLayout();
            this.tlp_Today.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Today)).BeginInit();
            this.tlp_Informations.SuspendLayout();
            this.gb_PayedSum.SuspendLayout();
            this.gb_Payed.SuspendLayout();
            this.gb_Came.SuspendLayout();
            this.gb_BadPayeur.SuspendLayout();
            this.tlp_Buttons.SuspendLayout();
            this.tp_Endettes.SuspendLayout();
            this.tlp_GottaPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Dettes)).BeginInit();
            this.ms_Menu.SuspendLayout();
            this.ss_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_General
            // 
            this.tc_General.Controls.Add(this.tp_Today);
            this.tc_General.Controls.Add(this.tp_Endettes);
            this.tc_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_General.Location = new System.Drawing.Point(0, 24);
            this.tc_General.Name = "tc_General";
            this.tc_General.SelectedIndex = 0;
            this.tc_General.Size = new System.Drawing.Size(642, 411);
            this.tc_General.TabIndex = 0;
            // 
            // tp_Today
            // 
            this.tp_Today.Controls.Add(this.tlp_Today);
            this.tp_Today.Location = new System.Drawing.Point(4, 22);
            this.tp_Today.Name = "tp_Today";
            this.tp_Today.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Today.Size = new System.Drawing.Size(634, 385);
            this.tp_Today.TabIndex = 0;
            this.tp_Today.Text = "Aujourd\'hui";
            this.tp_Today.UseVisualStyleBackColor = true;
            // 
            // tlp_Today
            // 
            this.tlp_Today.ColumnCount = 2;
            this.tlp_Today.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.25F));
            this.tlp_Today.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.75F));
            this.tlp_Today.Controls.Add(this.dgv_Today, 0, 0);
            this.tlp_Today.Controls.Add(this.tlp_Informations, 0, 1);
            this.tlp_Today.Controls.Add(this.tlp_Buttons, 1, 1);
            this.tlp_Today.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Today.Location = new System.Drawing.Point(3, 3);
            this.tlp_Today.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Today.Name = "tlp_Today";
            this.tlp_Today.RowCount = 2;
            this.tlp_Today.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Today.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Today.Size = new System.Drawing.Size(628, 379);
            this.tlp_Today.TabIndex = 0;
            // 
            // dgv_Today
            // 
            this.dgv_Today.AllowUserToAddRows = false;
            this.dgv_Today.AllowUserToDeleteRows = false;
            this.dgv_Today.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Today.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tlp_Today.SetColumnSpan(this.dgv_Today, 2);
            this.dgv_Today.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Today.Location = new System.Drawing.Point(3, 3);
            this.dgv_Today.Name = "dgv_Today";
            this.dgv_Today.ReadOnly = true;
            this.dgv_Today.RowHeadersVisible = false;
            this.dgv_Today.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv_Today.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Today.Size = new System.Drawing.Size(622, 183);
            this.dgv_Today.TabIndex = 0;
            this.dgv_Today.DoubleClick += new System.EventHandler(this.EventDoubleClick_DGV_Today);
            // 
            // tlp_Informations
            // 
            this.tlp_Informations.ColumnCount = 1;
            this.tlp_Informations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Informations.Controls.Add(this.lbl_Nom_Prenom, 0, 0);
            this.tlp_Informations.Controls.Add(this.gb_PayedSum, 0, 4);
            this.tlp_Informations.Controls.Add(this.gb_Payed, 0, 3);
            this.tlp_Informations.Controls.Add(this.gb_Came, 0, 2);
            this.tlp_Informations.Controls.Add(this.gb_BadPayeur, 0, 1);
            this.tlp_Informations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Informations.Location = new System.Drawing.Point(0, 189);
            this.tlp_Informations.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Informations.Name = "tlp_Informations";
            this.tlp_Informations.RowCount = 5;
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Informations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Informations.Size = new System.Drawing.Size(460, 190);
            this.tlp_Informations.TabIndex = 1;
            // 
            // lbl_Nom_Prenom
            // 
            this.lbl_Nom_Prenom.AutoSize = true;
            this.lbl_Nom_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Nom_Prenom.Location = new System.Drawing.Point(3, 0);
            this.lbl_Nom_Prenom.Name = "lbl_Nom_Prenom";
            this.lbl_Nom_Prenom.Size = new System.Drawing.Size(454, 38);
            this.lbl_Nom_Prenom.TabIndex = 0;
            this.lbl_Nom_Prenom.Text = "Gestion de ...";
            this.lbl_Nom_Prenom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gb_PayedSum
            // 
            this.gb_PayedSum.Controls.Add(this.lbl_Sur);
            this.gb_PayedSum.Controls.Add(this.tb_APayer);
            this.gb_PayedSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_PayedSum.Location = new System.Drawing.Point(3, 155);
            this.gb_PayedSum.Name = "gb_PayedSum";
            this.gb_PayedSum.Size = new System.Drawing.Size(454, 32);
            this.gb_PayedSum.TabIndex = 3;
            this.gb_PayedSum.TabStop = false;
            this.gb_PayedSum.Text = "A payé la somme de:";
            // 
            // lbl_Sur
            // 
            this.lbl_Sur.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Sur.AutoSize = true;
            this.lbl_Sur.Location = new System.Drawing.Point(361, 10);
            this.lbl_Sur.Name = "lbl_Sur";
            this.lbl_Sur.Size = new System.Drawing.Size(70, 13);
            this.lbl_Sur.TabIndex = 1;
            this.lbl_Sur.Text = " xx € à payer.";
            // 
            // tb_APayer
            // 
            this.tb_APayer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_APayer.Enabled = false;
            this.tb_APayer.Location = new System.Drawing.Point(175, 9);
            this.tb_APayer.Name = "tb_APayer";
            this.tb_APayer.Size = new System.Drawing.Size(128, 20);
            this.tb_APayer.TabIndex = 0;
            this.tb_APayer.Text = "0";
            // 
            // gb_Payed
            // 
            this.gb_Payed.Controls.Add(this.rb_Payed_No);
            this.gb_Payed.Controls.Add(this.rb_Payed_Yes);
            this.gb_Payed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Payed.Location = new System.Drawing.Point(3, 117);
            this.gb_Payed.Name = "gb_Payed";
            this.gb_Payed.Size = new System.Drawing.Size(454, 32);
            this.gb_Payed.TabIndex = 2;
            this.gb_Payed.TabStop = false;
            this.gb_Payed.Text = "A payé le rendez-vous?";
            // 
            // rb_Payed_No
            // 
            this.rb_Payed_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Payed_No.AutoSize = true;
            this.rb_Payed_No.Location = new System.Drawing.Point(382, 8);
            this.rb_Payed_No.Name = "rb_Payed_No";
            this.rb_Payed_No.Size = new System.Drawing.Size(49, 17);
            this.rb_Payed_No.TabIndex = 2;
            this.rb_Payed_No.Text = "NON";
            this.rb_Payed_No.UseVisualStyleBackColor = true;
            this.rb_Payed_No.CheckedChanged += new System.EventHandler(this.EventRadio_PayedNO);
            // 
            // rb_Payed_Yes
            // 
            this.rb_Payed_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Payed_Yes.AutoSize = true;
            this.rb_Payed_Yes.Location = new System.Drawing.Point(175, 8);
            this.rb_Payed_Yes.Name = "rb_Payed_Yes";
            this.rb_Payed_Yes.Size = new System.Drawing.Size(44, 17);
            this.rb_Payed_Yes.TabIndex = 1;
            this.rb_Payed_Yes.Text = "OUI";
            this.rb_Payed_Yes.UseVisualStyleBackColor = true;
            this.rb_Payed_Yes.CheckedChanged += new System.EventHandler(this.EventRadio_PayedYES);
            // 
            // gb_Came
            // 
            this.gb_Came.Controls.Add(this.rb_Came_No);
            this.gb_Came.Controls.Add(this.rb_Came_Yes);
            this.gb_Came.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Came.Location = new System.Drawing.Point(3, 79);
            this.gb_Came.Name = "gb_Came";
            this.gb_Came.Size = new System.Drawing.Size(454, 32);
            this.gb_Came.TabIndex = 1;
            this.gb_Came.TabStop = false;
            this.gb_Came.Text = "S\'est présenté au rendez-vous?";
            // 
            // rb_Came_No
            // 
            this.rb_Came_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Came_No.AutoSize = true;
            this.rb_Came_No.Location = new System.Drawing.Point(382, 7);
            this.rb_Came_No.Name = "rb_Came_No";
            this.rb_Came_No.Size = new System.Drawing.Size(49, 17);
            this.rb_Came_No.TabIndex = 1;
            this.rb_Came_No.Text = "NON";
            this.rb_Came_No.UseVisualStyleBackColor = true;
            // 
            // rb_Came_Yes
            // 
            this.rb_Came_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_Came_Yes.AutoSize = true;
            this.rb_Came_Yes.Location = new System.Drawing.Point(175, 9);
            this.rb_Came_Yes.Name = "rb_Came_Yes";
            this.rb_Came_Yes.Size = new System.Drawing.Size(44, 17);
            this.rb_Came_Yes.TabIndex = 0;
            this.rb_Came_Yes.Text = "OUI";
            this.rb_Came_Yes.UseVisualStyleBackColor = true;
            // 
            // gb_BadPayeur
            // 
            this.gb_BadPayeur.Controls.Add(this.rb_BadPayeur_No);
            this.gb_BadPayeur.Controls.Add(this.rb_BadPayeur_Yes);
            this.gb_BadPayeur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_BadPayeur.Location = new System.Drawing.Point(3, 41);
            this.gb_BadPayeur.Name = "gb_BadPayeur";
            this.gb_BadPayeur.Size = new System.Drawing.Size(454, 32);
            this.gb_BadPayeur.TabIndex = 4;
            this.gb_BadPayeur.TabStop = false;
            this.gb_BadPayeur.Text = "Est-ce un mauvais payeur?";
            // 
            // rb_BadPayeur_No
            // 
            this.rb_BadPayeur_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_BadPayeur_No.AutoSize = true;
            this.rb_BadPayeur_No.Location = new System.Drawing.Point(382, 8);
            this.rb_BadPayeur_No.Name = "rb_BadPayeur_No";
            this.rb_BadPayeur_No.Size = new System.Drawing.Size(49, 17);
            this.rb_BadPayeur_No.TabIndex = 2;
            this.rb_BadPayeur_No.Text = "NON";
            this.rb_BadPayeur_No.UseVisualStyleBackColor = true;
            // 
            // rb_BadPayeur_Yes
            // 
            this.rb_BadPayeur_Yes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_BadPayeur_Yes.AutoSize = true;
            this.rb_BadPayeur_Yes.Location = new System.Drawing.Point(175, 8);
            this.rb_BadPayeur_Yes.Name = "rb_BadPayeur_Yes";
            this.rb_BadPayeur_Yes.Size = new System.Drawing.Size(44, 17);
            this.rb_BadPayeur_Yes.TabIndex = 1;
            this.rb_BadPayeur_Yes.Text = "OUI";
            this.rb_BadPayeur_Yes.UseVisualStyleBackColor = true;
            // 
            // tlp_Buttons
            // 
            this.tlp_Buttons.ColumnCount = 1;
            this.tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Buttons.Controls.Add(this.btn_OK, 0, 0);
            this.tlp_Buttons.Controls.Add(this.btn_Cancel, 0, 1);
            this.tlp_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Buttons.Location = new System.Drawing.Point(463, 192);
            this.tlp_Buttons.Name = "tlp_Buttons";
            this.tlp_Buttons.RowCount = 2;
            this.tlp_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Buttons.Size = new System.Drawing.Size(162, 184);
            this.tlp_Buttons.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_OK.Location = new System.Drawing.Point(3, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(156, 86);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.Click_OK);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Location = new System.Drawing.Point(3, 95);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(156, 86);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.Click_Cancel);
            // 
            // tp_Endettes
            // 
            this.tp_Endettes.Controls.Add(this.tlp_GottaPay);
            this.tp_Endettes.Location = new System.Drawing.Point(4, 22);
            this.tp_Endettes.Name = "tp_Endettes";
            this.tp_Endettes.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Endettes.Size = new System.Drawing.Size(634, 385);
            this.tp_Endettes.TabIndex = 1;
            this.tp_Endettes.Text = "Soldes à payer";
            this.tp_Endettes.UseVisualStyleBackColor = true;
            // 
            // tlp_GottaPay
            // 
            this.tlp_GottaPay.ColumnCount = 1;
            this.tlp_GottaPay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_GottaPay.Controls.Add(this.dgv_Dettes, 0, 0);
            this.tlp_GottaPay.Controls.Add(this.btn_Pay, 0, 2);
            this.tlp_GottaPay.Controls.Add(this.tb_DebtPayed, 0, 1);
            this.tlp_GottaPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_GottaPay.Location = new System.Drawing.Point(3, 3);
            this.tlp_GottaPay.Name = "tlp_GottaPay";
            this.tlp_GottaPay.RowCount = 3;
            this.tlp_GottaPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 94.20601F));
            this.tlp_GottaPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.793992F));
            this.tlp_GottaPay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlp_GottaPay.Size = new System.Drawing.Size(628, 379);
            this.tlp_GottaPay.TabIndex = 0;
            // 
            // dgv_Dettes
            // 
            this.dgv_Dettes.AllowUserToAddRows = false;
            this.dgv_Dettes.AllowUserToDeleteRows = false;
            this.dgv_Dettes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Dettes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Dettes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Dettes.Location = new System.Drawing.Point(3, 3);
            this.dgv_Dettes.Name = "dgv_Dettes";
            this.dgv_Dettes.ReadOnly = true;
            this.dgv_Dettes.RowHeadersVisible = false;
            this.dgv_Dettes.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgv_Dettes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Dettes.Size = new System.Drawing.Size(622, 315);
            this.dgv_Dettes.TabIndex = 1;
            this.dgv_Dettes.DoubleClick += new System.EventHandler(this.EventDoubleClick_DGV_Dette);
            // 
            // btn_Pay
            // 
            this.btn_Pay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Pay.Enabled = false;
            this.btn_Pay.Location = new System.Drawing.Point(3, 343);
            this.btn_Pay.Name = "btn_Pay";
            this.btn_Pay.Size = new System.Drawing.Size(622, 33);
            this.btn_Pay.TabIndex = 2;
            this.btn_Pay.Text = "Accepter";
            this.btn_Pay.UseVisualStyleBackColor = true;
            this.btn_Pay.Click += new System.EventHandler(this.btn_Pay_Click);
            // 
            // tb_DebtPayed
            // 
            this.tb_DebtPayed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_DebtPayed.Enabled = false;
            this.tb_DebtPayed.Location = new System.Drawing.Point(3, 324);
            this.tb_DebtPayed.Name = "tb_DebtPayed";
            this.tb_DebtPayed.Size = new System.Drawing.Size(622, 20);
            this.tb_DebtPayed.TabIndex = 3;
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Fichier,
            this.aideToolStripMenuItem});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(642, 24);
            this.ms_Menu.TabIndex = 1;
            this.ms_Menu.Text = "menuStrip1";
            // 
            // tsMenu_Fichier
            // 
            this.tsMenu_Fichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rafraîchirToolStripMenuItem});
            this.tsMenu_Fichier.Name = "tsMenu_Fichier";
            this.tsMenu_Fichier.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_Fichier.Text = "&Fichier";
            // 
            // rafraîchirToolStripMenuItem
            // 
            this.rafraîchirToolStripMenuItem.Name = "rafraîchirToolStripMenuItem";
            this.rafraîchirToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.rafraîchirToolStripMenuItem.Text = "&Actualiser";
            this.rafraîchirToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_Refresh);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.aProposToolStripMenuItem});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.aideToolStripMenuItem.Text = "&Aide";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.tsMenu_Options);
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aProposToolStripMenuItem.Text = "&A propos...";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.tsMenu_APropos);
            // 
            // ss_Status
            // 
            this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspb_ProgressBar});
            this.ss_Status.Location = new System.Drawing.Point(0, 435);
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size(642, 22);
            this.ss_Status.TabIndex = 2;
            this.ss_Status.Text = "statusStrip1";
            // 
            // tspb_ProgressBar
            // 
            this.tspb_ProgressBar.Name = "tspb_ProgressBar";
            this.tspb_ProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.Controls.Add(this.tc_General);
            this.Controls.Add(this.ms_Menu);
            this.Controls.Add(this.ss_Status);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.Name = "fr_Main";
            this.Text = "Phoenix Paga";
            this.Load += new System.EventHandler(this.Frame_Load);
            this.tc_General.ResumeLayout(false);
            this.tp_Today.ResumeLayout(false);
            this.tlp_Today.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Today)).EndInit();
            this.tlp_Informations.ResumeLayout(false);
            this.tlp_Informations.PerformLayout();
            this.gb_PayedSum.ResumeLayout(false);
            this.gb_PayedSum.PerformLayout();
            this.gb_Payed.ResumeLayout(false);
            this.gb_Payed.PerformLayout();
            this.gb_Came.ResumeLayout(false);
            this.gb_Came.PerformLayout();
            this.gb_BadPayeur.ResumeLayout(false);
            this.gb_BadPayeur.PerformLayout();
            this.tlp_Buttons.ResumeLayout(false);
            this.tp_Endettes.ResumeLayout(false);
            this.tlp_GottaPay.ResumeLayout(false);
            this.tlp_GottaPay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Dettes)).EndInit();
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ss_Status.ResumeLayout(false);
            this.ss_Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Methodes
		
		/// <summary>
		/// Methode qui remplit le datagridview avec les données de la bdd, avec les patients qui ont les rendez-vous aujourd'hui
		/// </summary>
		private void RefreshMeetings()
		{
			// The path is read on every call, so a path changed in the options dialog is used from
			// the next refresh on.
			string path = Options.GetInstance().Path;
			string conStr = this.conStr + path + "\"";

			OleDbConnection con = new OleDbConnection(conStr);

			OleDbCommand cmd = new OleDbCommand("SELECT_RendezVousOnDate",con);
			cmd.CommandType = CommandType.StoredProcedure;

            // OleDb binds parameters by position, not by name, so the order of Add calls must
            // match the stored query.
            cmd.Parameters.Add("[_Date]", OleDbType.Date).Value = DateTime.Today;

			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);

			DataSet data = new DataSet();

			try
			{
				// Fill opens and closes the connection itself, which is why it is never opened
				// here.
				adapter.Fill(data);

				this.dgv_Today.DataSource = data.Tables[0];

				// Hiding every column and then showing four keeps the id, balance and flag columns
				// in the bound table, where the double-click handler reads them.
				for(int i = 0;i < dgv_Today.Columns.Count;i++)
					dgv_Today.Columns[i].Visible = false;

				dgv_Today.Columns["Nom"].Visible				= true;
				dgv_Today.Columns["Nom"].HeaderText		= "Nom";

				dgv_Today.Columns["Prenom"].Visible				= true;
				dgv_Today.Columns["Prenom"].HeaderText		= "Prénom";

				dgv_Today.Columns["Debut"].Visible				= true;
				dgv_Today.Columns["Debut"].HeaderText		= "Début";

				dgv_Today.Columns["Fin"].Visible				= true;
				dgv_Today.Columns["Fin"].HeaderText		= "Fin";
			}
			catch (OleDbException oleEx)
			{
				// Only database errors are caught, and the grid then keeps its previous data
				// source.
				System.Windows.Forms.MessageBox.Show("Erreur au niveau de la base de données: " + oleEx.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}

		/// <summary>
		/// Methode qui remplit le datagridview avec les données de la bdd, avec les patients qui ont des dettes
		/// </summary>
		private void RefreshDettes()
		{
			string path = Options.GetInstance().Path;
			string conStr = this.conStr + path + "\"";

			OleDbConnection con = new OleDbConnection(conStr);

			// Patients with a balance of zero or below are not listed, so a debt paid off in full
			// drops out of the grid on the next refresh.
			OleDbCommand cmd = new OleDbCommand("SELECT * FROM Patient WHERE dette_patient > 0;",con);
			cmd.CommandType = CommandType.Text;

			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);

			DataSet data = new DataSet();

			try
			{
				adapter.Fill(data);

				this.dgv_Dettes.DataSource = data.Tables[0];

				for(int i = 0;i < dgv_Dettes.Columns.Count;i++)
					dgv_Dettes.Columns[i].Visible = false;

				dgv_Dettes.Columns["Nom"].Visible				= true;
				dgv_Dettes.Columns["Nom"].HeaderText		= "Nom";

				dgv_Dettes.Columns["Prenom"].Visible				= true;
				dgv_Dettes.Columns["Prenom"].HeaderText		= "Prénom";

				dgv_Dettes.Columns["Dette_Patient"].Visible				= true;
				dgv_Dettes.Columns["Dette_Patient"].HeaderText		= "Dette";
			}
			catch (OleDbException oleEx)
			{
				System.Windows.Forms.MessageBox.Show("Erreur au niveau de la base de données: " + oleEx.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		#endregion

		#region Evenements
		#region Chargement de la forme
		/// <summary>
		/// Fills both grids once at startup. The grids are only filled again after a write or
		/// through the refresh menu.
		/// </summary>
		private void Frame_Load(object sender, EventArgs e)
		{
			RefreshMeetings();
			RefreshDettes();
		}
		#endregion

		#region Menus
		private void tsMenu_Options(object sender, EventArgs e)
		{
			// The dialog is modal and the grids are not reloaded afterwards.
			fr_Options options = new fr_Options();
			options.ShowDialog();
		}
		private void tsMenu_APropos(object sender, EventArgs e)
		{
			fr_About about = new fr_About();
			about.ShowDialog();
		}
		#endregion
		#region Click du reste
		/// <summary>
		/// Both radio handlers fire when the choice switches, including when the double-click sets
		/// Checked. This keeps tb_APayer editable exactly while OUI is ticked.
		/// </summary>
		private void EventRadio_PayedYES(object sender, EventArgs e)
		{
			this.tb_APayer.Enabled = true;
		}
		private void EventRadio_PayedNO(object sender, EventArgs e)
		{
			this.tb_APayer.Enabled = false;
		}

		private void EventDoubleClick_DGV_Today(object sender, EventArgs e)
		{
			if (this.dgv_Today.Rows.Count >= 1 && this.dgv_Today.SelectedRows.Count >= 1)
			{
				// A meeting without id_honoraire keeps a default-built manager, whose text still
				// appears in lbl_Sur.
				MutuelleManager mutuelle = new MutuelleManager();
				if (!dgv_Today.SelectedRows[0].Cells["id_honoraire"].Value.Equals(DBNull.Value))
					mutuelle = MutuelleManager.Create((int)dgv_Today.SelectedRows[0].Cells["id_honoraire"].Value);

				try
				{
					float dette			= (float)dgv_Today.SelectedRows[0].Cells["Dette_Patient"].Value;
                    // A balance of 35 shows "35 € à payer" followed by the manager's text in
                    // brackets.
                    this.lbl_Sur.Text       = "" + dette + " € à payer";
                    this.lbl_Sur.Text       += "  (" + mutuelle.ToString() + ")";

					string nomprenom = (string)dgv_Today.SelectedRows[0].Cells["Prenom"].Value + " " + (string)dgv_Today.SelectedRows[0].Cells["Nom"].Value;
					this.lbl_Nom_Prenom.Text = "Gestion de " + nomprenom;

					bool came					= (bool)dgv_Today.SelectedRows[0].Cells["came_To_rdv"].Value;
					this.rb_Came_Yes.Checked = came;
					this.rb_Came_No.Checked  = !came;

					bool paid						= (bool)dgv_Today.SelectedRows[0].Cells["a_paye"].Value;
					this.rb_Payed_Yes.Checked = paid;
					this.rb_Payed_No.Checked  = !paid;

					bool badPayer						= (bool)dgv_Today.SelectedRows[0].Cells["Mauvais_Payeur"].Value;
					this.rb_BadPayeur_Yes.Checked = badPayer;
					this.rb_BadPayeur_No.Checked  = !badPayer;

					// The amount typed for an earlier meeting is not kept for this one.
					this.tb_APayer.Text = "0";

					// These are set last, so OK only acts once every field above has been filled
					// from the same row.
					this.vDette = dette;
					this.vIDRdv = (int)dgv_Today.SelectedRows[0].Cells["id_Rdv"].Value;
					this.vIDPatient = (int)dgv_Today.SelectedRows[0].Cells["id_patient"].Value;
				}
				catch(ArgumentOutOfRangeException)
				{
					// If this exception is raised partway through, the labels and radios already
					// set keep the new row's values, while the ids and balance still belong to the
					// previous row.
					return;
				}
			}
		}

		private void Click_Cancel(object sender, EventArgs e)
		{
			Close();
		}

		private void Click_OK(object sender, EventArgs e)
		{
			if (vIDPatient != -1)
			{
				try
				{
					// Four steps in all: one after parsing, two after the patient update and one
					// after the meeting update.
					this.tspb_ProgressBar.Maximum	= 4;
					this.tspb_ProgressBar.Minimum	= 0;
					this.tspb_ProgressBar.Step		= 1;

					// The balance comes from the row loaded by the double-click, as it was at the
					// last refresh, not from the database, and is truncated to an integer. For
					// example, 120.5 owed with 20 entered gives a new balance of 100.
					int dette = (int)vDette;
                    int newDette = 0;
                    // The amount is only read while OUI is ticked for payment, as only then can it
                    // be typed: a meeting saved as unpaid takes nothing off the debt.
                    bool success = !this.rb_Payed_Yes.Checked || int.TryParse(this.tb_APayer.Text, out newDette);
					// When NON is ticked, newDette stays 0, so the balance written back is the old
					// one truncated.
					dette = dette - newDette;
                    if (!success)
                    {
                        // This return is inside the try, so finally still resets the bar, but
                        // nothing is written and the grids are not refreshed.
                        MessageBox.Show("Veuillez n'entrer que des chiffre pour le payemenet de la dette!", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

					tspb_ProgressBar.PerformStep();

					string path				= Options.GetInstance().Path;
					string conStr			= this.conStr + path + "\"";
					
					OleDbConnection con		= new OleDbConnection(conStr);

					// The first write sets the patient's balance and bad-payer flag. The parameter
					// order must follow the stored query.
					OleDbCommand cmd		= new OleDbCommand("UPDATE_PatientRDV", con);
					cmd.CommandType			= CommandType.StoredProcedure;

					cmd.Parameters.Add("[_Dette]", OleDbType.Integer).Value		= dette;
					cmd.Parameters.Add("[_mp]"    , OleDbType.Boolean).Value	= this.rb_BadPayeur_Yes.Checked;

					cmd.Parameters.Add("[_ID]"	  , OleDbType.Integer).Value	= vIDPatient;

					con.Open();

					cmd.ExecuteNonQuery();

					con.Close();

					this.tspb_ProgressBar.PerformStep();
					this.tspb_ProgressBar.PerformStep();

					path					= Options.GetInstance().Path;
					conStr					= this.conStr + path + "\"";
					
					con						= new OleDbConnection(conStr);

					// This second write uses its own connection with no shared transaction. If it
					// fails, the patient update above remains saved.
					cmd						= new OleDbCommand("UPDATE_RendezVousPosteriori", con);
					cmd.CommandType			= CommandType.StoredProcedure;
					
					cmd.Parameters.Add("[_Came]"	, OleDbType.Boolean).Value	= this.rb_Came_Yes.Checked;
					cmd.Parameters.Add("[_Payed]"	, OleDbType.Boolean).Value	= this.rb_Payed_Yes.Checked;
					cmd.Parameters.Add("[_ID]"		, OleDbType.Integer).Value	= vIDRdv;

					con.Open();

					cmd.ExecuteNonQuery();

					con.Close();

					this.tspb_ProgressBar.PerformStep();
				}
				catch (OleDbException oleEx)
				{
					MessageBox.Show("Erreur au niveau de la base de données: " + oleEx.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// The bar is reset after success, a database error or a parse failure alike.
					tspb_ProgressBar.Value = 0;
				}

				// The grids are reloaded even after a database error, so they show what the
				// database actually holds.
				this.RefreshMeetings();
				this.RefreshDettes();
			}
		}

		private void MenuClick_Refresh(object sender, EventArgs e)
		{
			this.RefreshDettes();
			this.RefreshMeetings();
		}

		/// <summary>
		/// There is no row-count check here. With nothing selected, SelectedRows[0] throws, and the
		/// empty catch leaves the pay controls as they were.
		/// </summary>
		private void EventDoubleClick_DGV_Dette(object sender, EventArgs e)
		{
			try
			{
				this.btn_Pay.Text		= (string)dgv_Dettes.SelectedRows[0].Cells["Prenom"].Value + " " + (string)dgv_Dettes.SelectedRows[0].Cells["Nom"].Value + " paye!";
				this.btn_Pay.Enabled	= true;
				this.tb_DebtPayed.Enabled = true;
				// The cell is unboxed as float and then truncated, so 45.7 becomes 45.
				this.vSelectedDebts   = (int)(float)dgv_Dettes.SelectedRows[0].Cells["dette_patient"].Value;
				this.vSelectedDebtsIDPatient = (int)dgv_Dettes.SelectedRows[0].Cells["id_Patient"].Value;
			}
			catch(ArgumentOutOfRangeException)
			{}
		}

		/// <summary>
		/// The new balance is the value saved at double-click minus the typed amount. For example,
		/// 45 owed with 20 typed writes 25. A negative entry such as -10 raises the balance to 55.
		/// </summary>
		private void btn_Pay_Click(object sender, EventArgs e)
		{
            int updateDebt;
            bool success = int.TryParse(this.tb_DebtPayed.Text, out updateDebt);
            if (!success)
            {
                System.Windows.Forms.MessageBox.Show("Veuillez n'entrer que des chiffres dans la case de payement!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Both ? placeholders are filled by position, in the order the parameters are
                // added below.
                string sql = "UPDATE PATIENT SET Dette_Patient = ? WHERE id_Patient = ?;";


                string path = PhoenixDLL.Class.Options.GetInstance().Path;
                string conStr = this.conStr + path + "\"";

                OleDbConnection con = new OleDbConnection(conStr);

                OleDbCommand cmd = new OleDbCommand(sql, con);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Add("@Dette", OleDbType.Integer).Value = vSelectedDebts - updateDebt;
                cmd.Parameters.Add("@ID", OleDbType.Integer).Value = vSelectedDebtsIDPatient;

                con.Open();

                cmd.ExecuteNonQuery();

                con.Close();

                // Disabling the controls means another payment needs a fresh double-click.
                // vSelectedDebts and the id keep their old values until then.
                this.tb_DebtPayed.Text = "";
                this.tb_DebtPayed.Enabled = false;

                this.btn_Pay.Text = "Accepter";
                this.btn_Pay.Enabled = false;

                this.RefreshDettes();
                this.RefreshMeetings();
            }
		}
		#endregion
		#endregion
	}
}
