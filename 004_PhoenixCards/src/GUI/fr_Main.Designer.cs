namespace PhoenixCards.GUI
{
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsMenu_Fichier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Recherche = new System.Windows.Forms.ToolStripMenuItem();
            this.enregistrerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Modification = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Previous = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Manage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddHonoraire = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddReput = new System.Windows.Forms.ToolStripMenuItem();
            this.ajouterUntypeDeMédicamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_ModDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModHonoraire = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Aide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.aProposToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Debug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SeekDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Reputation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Honoraire = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ajoutPhotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ViewPic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_NewPatientSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_NewDoctorSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_TypeMedicamentSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_MutuelleSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ReputationSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_DrugSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.tssl_Name = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Updated = new System.Windows.Forms.ToolStripStatusLabel();
            this.tc_General = new System.Windows.Forms.TabControl();
            this.tab_FicheMed = new System.Windows.Forms.TabPage();
            this.tb_FicheMed = new System.Windows.Forms.RichTextBox();
            this.tab_HE = new System.Windows.Forms.TabPage();
            this.tb_HE = new System.Windows.Forms.RichTextBox();
            this.tab_Biodynamics = new System.Windows.Forms.TabPage();
            this.tb_Biodynamics = new System.Windows.Forms.RichTextBox();
            this.tab_Kinergetique = new System.Windows.Forms.TabPage();
            this.tb_Kinergetique = new System.Windows.Forms.RichTextBox();
            this.tab_1 = new System.Windows.Forms.TabPage();
            this.tb_1 = new System.Windows.Forms.RichTextBox();
            this.tab_2 = new System.Windows.Forms.TabPage();
            this.tb_2 = new System.Windows.Forms.RichTextBox();
            this.tab_3 = new System.Windows.Forms.TabPage();
            this.tb_3 = new System.Windows.Forms.RichTextBox();
            this.tab_4 = new System.Windows.Forms.TabPage();
            this.tb_4 = new System.Windows.Forms.RichTextBox();
            this.ms_Menu.SuspendLayout();
            this.ss_Status.SuspendLayout();
            this.tc_General.SuspendLayout();
            this.tab_FicheMed.SuspendLayout();
            this.tab_HE.SuspendLayout();
            this.tab_Biodynamics.SuspendLayout();
            this.tab_Kinergetique.SuspendLayout();
            this.tab_1.SuspendLayout();
            this.tab_2.SuspendLayout();
            this.tab_3.SuspendLayout();
            this.tab_4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_Menu
            // 
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Fichier,
            this.tsMenu_Manage,
            this.tsMenu_Aide,
            this.tsMenu_Debug});
            this.ms_Menu.Location = new System.Drawing.Point(0, 0);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(642, 24);
            this.ms_Menu.TabIndex = 0;
            this.ms_Menu.Text = "menuStrip1";
            // 
            // tsMenu_Fichier
            // 
            this.tsMenu_Fichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Recherche,
            this.enregistrerToolStripMenuItem,
            this.toolStripSeparator2,
            this.tsMenu_Modification,
            this.tsMenu_Supprimer,
            this.toolStripSeparator1,
            this.tsMenu_Previous,
            this.tsMenu_Quit});
            this.tsMenu_Fichier.Name = "tsMenu_Fichier";
            this.tsMenu_Fichier.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_Fichier.Text = "&Fichier";
            // 
            // tsMenu_Recherche
            // 
            this.tsMenu_Recherche.Name = "tsMenu_Recherche";
            this.tsMenu_Recherche.Size = new System.Drawing.Size(200, 22);
            this.tsMenu_Recherche.Text = "&Recherche de patient...";
            this.tsMenu_Recherche.Click += new System.EventHandler(this.MenuClick_SeekPatient);
            // 
            // enregistrerToolStripMenuItem
            // 
            this.enregistrerToolStripMenuItem.Name = "enregistrerToolStripMenuItem";
            this.enregistrerToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.enregistrerToolStripMenuItem.Text = "E&nregistrer";
            this.enregistrerToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_Save);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // tsMenu_Modification
            // 
            this.tsMenu_Modification.Name = "tsMenu_Modification";
            this.tsMenu_Modification.Size = new System.Drawing.Size(200, 22);
            this.tsMenu_Modification.Text = "&Modifier ";
            this.tsMenu_Modification.Click += new System.EventHandler(this.MenuClick_Modification);
            // 
            // tsMenu_Supprimer
            // 
            this.tsMenu_Supprimer.Name = "tsMenu_Supprimer";
            this.tsMenu_Supprimer.Size = new System.Drawing.Size(200, 22);
            this.tsMenu_Supprimer.Text = "&Supprimer";
            this.tsMenu_Supprimer.Click += new System.EventHandler(this.MenuClick_DelPatient);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // tsMenu_Previous
            // 
            this.tsMenu_Previous.Enabled = false;
            this.tsMenu_Previous.Name = "tsMenu_Previous";
            this.tsMenu_Previous.Size = new System.Drawing.Size(200, 22);
            this.tsMenu_Previous.Text = "&Annuler modification";
            this.tsMenu_Previous.Click += new System.EventHandler(this.MenuClick_Previous);
            // 
            // tsMenu_Quit
            // 
            this.tsMenu_Quit.Name = "tsMenu_Quit";
            this.tsMenu_Quit.Size = new System.Drawing.Size(200, 22);
            this.tsMenu_Quit.Text = "&Quiter";
            this.tsMenu_Quit.Click += new System.EventHandler(this.MenuClick_Quit);
            // 
            // tsMenu_Manage
            // 
            this.tsMenu_Manage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_AddDoctor,
            this.tsMenu_AddHonoraire,
            this.tsMenu_AddReput,
            this.ajouterUntypeDeMédicamentToolStripMenuItem,
            this.tsMenu_AddDrug,
            this.tsMenu_AddPatient,
            this.toolStripSeparator3,
            this.tsMenu_ModDoctor,
            this.tsMenu_ModHonoraire,
            this.tsMenu_ModReput});
            this.tsMenu_Manage.Name = "tsMenu_Manage";
            this.tsMenu_Manage.Size = new System.Drawing.Size(55, 20);
            this.tsMenu_Manage.Text = "&Gestion";
            // 
            // tsMenu_AddDoctor
            // 
            this.tsMenu_AddDoctor.Name = "tsMenu_AddDoctor";
            this.tsMenu_AddDoctor.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_AddDoctor.Text = "Ajout d\'un médec&in...";
            this.tsMenu_AddDoctor.Click += new System.EventHandler(this.MenuClick_AddDoctor);
            // 
            // tsMenu_AddHonoraire
            // 
            this.tsMenu_AddHonoraire.Name = "tsMenu_AddHonoraire";
            this.tsMenu_AddHonoraire.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_AddHonoraire.Text = "Ajout d\'un m&utuelle...";
            this.tsMenu_AddHonoraire.Click += new System.EventHandler(this.MenuClick_AddHonoraire);
            // 
            // tsMenu_AddReput
            // 
            this.tsMenu_AddReput.Name = "tsMenu_AddReput";
            this.tsMenu_AddReput.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_AddReput.Text = "Ajout d\'une &réputation...";
            this.tsMenu_AddReput.Click += new System.EventHandler(this.MenuClick_AddReput);
            // 
            // ajouterUntypeDeMédicamentToolStripMenuItem
            // 
            this.ajouterUntypeDeMédicamentToolStripMenuItem.Name = "ajouterUntypeDeMédicamentToolStripMenuItem";
            this.ajouterUntypeDeMédicamentToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.ajouterUntypeDeMédicamentToolStripMenuItem.Text = "Ajouter un &type de médicament...";
            this.ajouterUntypeDeMédicamentToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_AddDrugType);
            // 
            // tsMenu_AddDrug
            // 
            this.tsMenu_AddDrug.Name = "tsMenu_AddDrug";
            this.tsMenu_AddDrug.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_AddDrug.Text = "Ajouter un mé&dicament...";
            this.tsMenu_AddDrug.Click += new System.EventHandler(this.MenuClick_AddDrug);
            // 
            // tsMenu_AddPatient
            // 
            this.tsMenu_AddPatient.Name = "tsMenu_AddPatient";
            this.tsMenu_AddPatient.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_AddPatient.Text = "Ajouter un &patient...";
            this.tsMenu_AddPatient.Click += new System.EventHandler(this.MenuClick_AddPatient);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(245, 6);
            // 
            // tsMenu_ModDoctor
            // 
            this.tsMenu_ModDoctor.Name = "tsMenu_ModDoctor";
            this.tsMenu_ModDoctor.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_ModDoctor.Text = "M&odification d\'un médecin...";
            this.tsMenu_ModDoctor.Click += new System.EventHandler(this.MenuClick_ModifyDoctor);
            // 
            // tsMenu_ModHonoraire
            // 
            this.tsMenu_ModHonoraire.Name = "tsMenu_ModHonoraire";
            this.tsMenu_ModHonoraire.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_ModHonoraire.Text = "Modification d\'une &mutuelle...";
            this.tsMenu_ModHonoraire.Click += new System.EventHandler(this.MenuClick_ModHonoraire);
            // 
            // tsMenu_ModReput
            // 
            this.tsMenu_ModReput.Name = "tsMenu_ModReput";
            this.tsMenu_ModReput.Size = new System.Drawing.Size(248, 22);
            this.tsMenu_ModReput.Text = "Modification d\'une rép&utation...";
            this.tsMenu_ModReput.Click += new System.EventHandler(this.MenuClick_ModReput);
            // 
            // tsMenu_Aide
            // 
            this.tsMenu_Aide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.aProposToolStripMenuItem});
            this.tsMenu_Aide.Name = "tsMenu_Aide";
            this.tsMenu_Aide.Size = new System.Drawing.Size(40, 20);
            this.tsMenu_Aide.Text = "&Aide";
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size(140, 22);
            this.tsMenu_Options.Text = "Options...";
            this.tsMenu_Options.Click += new System.EventHandler(this.MenuClick_Options);
            // 
            // aProposToolStripMenuItem
            // 
            this.aProposToolStripMenuItem.Name = "aProposToolStripMenuItem";
            this.aProposToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.aProposToolStripMenuItem.Text = "A propos...";
            this.aProposToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_APropos);
            // 
            // tsMenu_Debug
            // 
            this.tsMenu_Debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_SeekDoctor,
            this.tsMenu_Reputation,
            this.tsMenu_Honoraire,
            this.toolStripSeparator4,
            this.ajoutPhotoToolStripMenuItem,
            this.tsMenu_ViewPic,
            this.toolStripSeparator5,
            this.tsMenu_NewPatientSeeker,
            this.tsMenu_NewDoctorSeeker,
            this.toolStripSeparator6,
            this.tsMenu_TypeMedicamentSeeker,
            this.tsMenu_MutuelleSeeker,
            this.tsMenu_ReputationSeeker,
            this.tsMenu_DrugSeeker,
            this.toolStripSeparator7});
            this.tsMenu_Debug.Name = "tsMenu_Debug";
            this.tsMenu_Debug.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_Debug.Text = "&Debug";
            this.tsMenu_Debug.Visible = false;
            // 
            // tsMenu_SeekDoctor
            // 
            this.tsMenu_SeekDoctor.Name = "tsMenu_SeekDoctor";
            this.tsMenu_SeekDoctor.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_SeekDoctor.Text = "&Recherche Medecin...";
            this.tsMenu_SeekDoctor.Click += new System.EventHandler(this.MenuClick_DoctorSeeking);
            // 
            // tsMenu_Reputation
            // 
            this.tsMenu_Reputation.Name = "tsMenu_Reputation";
            this.tsMenu_Reputation.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_Reputation.Text = "R&eputations...";
            this.tsMenu_Reputation.Click += new System.EventHandler(this.MenuClick_Reputation);
            // 
            // tsMenu_Honoraire
            // 
            this.tsMenu_Honoraire.Name = "tsMenu_Honoraire";
            this.tsMenu_Honoraire.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_Honoraire.Text = "&Honoraires...";
            this.tsMenu_Honoraire.Click += new System.EventHandler(this.MenuClick_Honoraire);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(220, 6);
            // 
            // ajoutPhotoToolStripMenuItem
            // 
            this.ajoutPhotoToolStripMenuItem.Name = "ajoutPhotoToolStripMenuItem";
            this.ajoutPhotoToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.ajoutPhotoToolStripMenuItem.Text = "&Ajout Photo...";
            this.ajoutPhotoToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_Photos);
            // 
            // tsMenu_ViewPic
            // 
            this.tsMenu_ViewPic.Name = "tsMenu_ViewPic";
            this.tsMenu_ViewPic.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_ViewPic.Text = "&Vision Photo...";
            this.tsMenu_ViewPic.Click += new System.EventHandler(this.MenuClick_ViewPicture);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(220, 6);
            // 
            // tsMenu_NewPatientSeeker
            // 
            this.tsMenu_NewPatientSeeker.Name = "tsMenu_NewPatientSeeker";
            this.tsMenu_NewPatientSeeker.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_NewPatientSeeker.Text = "New &PatientSeeker...";
            this.tsMenu_NewPatientSeeker.Click += new System.EventHandler(this.MenuClick_NewPatientSeeker);
            // 
            // tsMenu_NewDoctorSeeker
            // 
            this.tsMenu_NewDoctorSeeker.Name = "tsMenu_NewDoctorSeeker";
            this.tsMenu_NewDoctorSeeker.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_NewDoctorSeeker.Text = "New &DoctorSeeker...";
            this.tsMenu_NewDoctorSeeker.Click += new System.EventHandler(this.MenuClick_NewDoctorSeeker);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(220, 6);
            // 
            // tsMenu_TypeMedicamentSeeker
            // 
            this.tsMenu_TypeMedicamentSeeker.Name = "tsMenu_TypeMedicamentSeeker";
            this.tsMenu_TypeMedicamentSeeker.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_TypeMedicamentSeeker.Text = "New &TypeMedicamentSeeker";
            this.tsMenu_TypeMedicamentSeeker.Click += new System.EventHandler(this.MenuClick_NewTypeDrugSeeker);
            // 
            // tsMenu_MutuelleSeeker
            // 
            this.tsMenu_MutuelleSeeker.Name = "tsMenu_MutuelleSeeker";
            this.tsMenu_MutuelleSeeker.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_MutuelleSeeker.Text = "New &MutuelleSeeker";
            this.tsMenu_MutuelleSeeker.Click += new System.EventHandler(this.MenuClick_NewMutuelle);
            // 
            // tsMenu_ReputationSeeker
            // 
            this.tsMenu_ReputationSeeker.Name = "tsMenu_ReputationSeeker";
            this.tsMenu_ReputationSeeker.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_ReputationSeeker.Text = "New Re&putationSeeker";
            this.tsMenu_ReputationSeeker.Click += new System.EventHandler(this.MenuClick_NewReputation);
            // 
            // tsMenu_DrugSeeker
            // 
            this.tsMenu_DrugSeeker.Name = "tsMenu_DrugSeeker";
            this.tsMenu_DrugSeeker.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_DrugSeeker.Text = "New &DrugSeeker...";
            this.tsMenu_DrugSeeker.Click += new System.EventHandler(this.MenuClick_SeekDrugs);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(220, 6);
            // 
            // ss_Status
            // 
            this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl_Name,
            this.tssl_Updated});
            this.ss_Status.Location = new System.Drawing.Point(0, 435);
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size(642, 22);
            this.ss_Status.TabIndex = 1;
            this.ss_Status.Text = "statusStrip1";
            // 
            // tssl_Name
            // 
            this.tssl_Name.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tssl_Name.Name = "tssl_Name";
            this.tssl_Name.Size = new System.Drawing.Size(84, 17);
            this.tssl_Name.Text = "Session fermée";
            this.tssl_Name.Click += new System.EventHandler(this.Click_StatusName);
            // 
            // tssl_Updated
            // 
            this.tssl_Updated.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.tssl_Updated.Name = "tssl_Updated";
            this.tssl_Updated.Size = new System.Drawing.Size(71, 17);
            this.tssl_Updated.Text = "DernièreMàJ";
            // 
            // tc_General
            // 
            this.tc_General.Controls.Add(this.tab_FicheMed);
            this.tc_General.Controls.Add(this.tab_HE);
            this.tc_General.Controls.Add(this.tab_Biodynamics);
            this.tc_General.Controls.Add(this.tab_Kinergetique);
            this.tc_General.Controls.Add(this.tab_1);
            this.tc_General.Controls.Add(this.tab_2);
            this.tc_General.Controls.Add(this.tab_3);
            this.tc_General.Controls.Add(this.tab_4);
            this.tc_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_General.Location = new System.Drawing.Point(0, 24);
            this.tc_General.Name = "tc_General";
            this.tc_General.SelectedIndex = 0;
            this.tc_General.Size = new System.Drawing.Size(642, 411);
            this.tc_General.TabIndex = 2;
            // 
            // tab_FicheMed
            // 
            this.tab_FicheMed.Controls.Add(this.tb_FicheMed);
            this.tab_FicheMed.Location = new System.Drawing.Point(4, 22);
            this.tab_FicheMed.Name = "tab_FicheMed";
            this.tab_FicheMed.Padding = new System.Windows.Forms.Padding(3);
            this.tab_FicheMed.Size = new System.Drawing.Size(634, 385);
            this.tab_FicheMed.TabIndex = 0;
            this.tab_FicheMed.Text = "Fiche Médicale";
            this.tab_FicheMed.UseVisualStyleBackColor = true;
            // 
            // tb_FicheMed
            // 
            this.tb_FicheMed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_FicheMed.Location = new System.Drawing.Point(3, 3);
            this.tb_FicheMed.Name = "tb_FicheMed";
            this.tb_FicheMed.Size = new System.Drawing.Size(628, 379);
            this.tb_FicheMed.TabIndex = 0;
            this.tb_FicheMed.Text = "";
            this.tb_FicheMed.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_HE
            // 
            this.tab_HE.Controls.Add(this.tb_HE);
            this.tab_HE.Location = new System.Drawing.Point(4, 22);
            this.tab_HE.Name = "tab_HE";
            this.tab_HE.Padding = new System.Windows.Forms.Padding(3);
            this.tab_HE.Size = new System.Drawing.Size(634, 385);
            this.tab_HE.TabIndex = 1;
            this.tab_HE.Text = "HE";
            this.tab_HE.UseVisualStyleBackColor = true;
            // 
            // tb_HE
            // 
            this.tb_HE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_HE.Location = new System.Drawing.Point(3, 3);
            this.tb_HE.Name = "tb_HE";
            this.tb_HE.Size = new System.Drawing.Size(628, 379);
            this.tb_HE.TabIndex = 0;
            this.tb_HE.Text = "";
            this.tb_HE.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_Biodynamics
            // 
            this.tab_Biodynamics.Controls.Add(this.tb_Biodynamics);
            this.tab_Biodynamics.Location = new System.Drawing.Point(4, 22);
            this.tab_Biodynamics.Name = "tab_Biodynamics";
            this.tab_Biodynamics.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Biodynamics.Size = new System.Drawing.Size(634, 385);
            this.tab_Biodynamics.TabIndex = 2;
            this.tab_Biodynamics.Text = "Biodynamic\'s";
            this.tab_Biodynamics.UseVisualStyleBackColor = true;
            // 
            // tb_Biodynamics
            // 
            this.tb_Biodynamics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Biodynamics.Location = new System.Drawing.Point(3, 3);
            this.tb_Biodynamics.Name = "tb_Biodynamics";
            this.tb_Biodynamics.Size = new System.Drawing.Size(628, 379);
            this.tb_Biodynamics.TabIndex = 0;
            this.tb_Biodynamics.Text = "";
            this.tb_Biodynamics.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_Kinergetique
            // 
            this.tab_Kinergetique.Controls.Add(this.tb_Kinergetique);
            this.tab_Kinergetique.Location = new System.Drawing.Point(4, 22);
            this.tab_Kinergetique.Name = "tab_Kinergetique";
            this.tab_Kinergetique.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Kinergetique.Size = new System.Drawing.Size(634, 385);
            this.tab_Kinergetique.TabIndex = 3;
            this.tab_Kinergetique.Text = "Kinergetique";
            this.tab_Kinergetique.UseVisualStyleBackColor = true;
            // 
            // tb_Kinergetique
            // 
            this.tb_Kinergetique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Kinergetique.Location = new System.Drawing.Point(3, 3);
            this.tb_Kinergetique.Name = "tb_Kinergetique";
            this.tb_Kinergetique.Size = new System.Drawing.Size(628, 379);
            this.tb_Kinergetique.TabIndex = 0;
            this.tb_Kinergetique.Text = "";
            this.tb_Kinergetique.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_1
            // 
            this.tab_1.Controls.Add(this.tb_1);
            this.tab_1.Location = new System.Drawing.Point(4, 22);
            this.tab_1.Name = "tab_1";
            this.tab_1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_1.Size = new System.Drawing.Size(634, 385);
            this.tab_1.TabIndex = 4;
            this.tab_1.Text = "tab 1";
            this.tab_1.UseVisualStyleBackColor = true;
            // 
            // tb_1
            // 
            this.tb_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_1.Location = new System.Drawing.Point(3, 3);
            this.tb_1.Name = "tb_1";
            this.tb_1.Size = new System.Drawing.Size(628, 379);
            this.tb_1.TabIndex = 0;
            this.tb_1.Text = "";
            this.tb_1.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_2
            // 
            this.tab_2.Controls.Add(this.tb_2);
            this.tab_2.Location = new System.Drawing.Point(4, 22);
            this.tab_2.Name = "tab_2";
            this.tab_2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_2.Size = new System.Drawing.Size(634, 385);
            this.tab_2.TabIndex = 5;
            this.tab_2.Text = "tab 2";
            this.tab_2.UseVisualStyleBackColor = true;
            // 
            // tb_2
            // 
            this.tb_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_2.Location = new System.Drawing.Point(3, 3);
            this.tb_2.Name = "tb_2";
            this.tb_2.Size = new System.Drawing.Size(628, 379);
            this.tb_2.TabIndex = 0;
            this.tb_2.Text = "";
            this.tb_2.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_3
            // 
            this.tab_3.Controls.Add(this.tb_3);
            this.tab_3.Location = new System.Drawing.Point(4, 22);
            this.tab_3.Name = "tab_3";
            this.tab_3.Padding = new System.Windows.Forms.Padding(3);
            this.tab_3.Size = new System.Drawing.Size(634, 385);
            this.tab_3.TabIndex = 6;
            this.tab_3.Text = "tab 3";
            this.tab_3.UseVisualStyleBackColor = true;
            // 
            // tb_3
            // 
            this.tb_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_3.Location = new System.Drawing.Point(3, 3);
            this.tb_3.Name = "tb_3";
            this.tb_3.Size = new System.Drawing.Size(628, 379);
            this.tb_3.TabIndex = 2;
            this.tb_3.Text = "";
            this.tb_3.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_4
            // 
            this.tab_4.Controls.Add(this.tb_4);
            this.tab_4.Location = new System.Drawing.Point(4, 22);
            this.tab_4.Name = "tab_4";
            this.tab_4.Size = new System.Drawing.Size(634, 385);
            this.tab_4.TabIndex = 7;
            this.tab_4.Text = "tab 4";
            this.tab_4.UseVisualStyleBackColor = true;
            // 
            // tb_4
            // 
            this.tb_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_4.Location = new System.Drawing.Point(0, 0);
            this.tb_4.Name = "tb_4";
            this.tb_4.Size = new System.Drawing.Size(634, 385);
            this.tb_4.TabIndex = 0;
            this.tb_4.Text = "";
            this.tb_4.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.Controls.Add(this.tc_General);
            this.Controls.Add(this.ss_Status);
            this.Controls.Add(this.ms_Menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.MinimumSize = new System.Drawing.Size(650, 484);
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phoenix - Pata";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Event_FormClosing);
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ss_Status.ResumeLayout(false);
            this.ss_Status.PerformLayout();
            this.tc_General.ResumeLayout(false);
            this.tab_FicheMed.ResumeLayout(false);
            this.tab_HE.ResumeLayout(false);
            this.tab_Biodynamics.ResumeLayout(false);
            this.tab_Kinergetique.ResumeLayout(false);
            this.tab_1.ResumeLayout(false);
            this.tab_2.ResumeLayout(false);
            this.tab_3.ResumeLayout(false);
            this.tab_4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Fichier;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Recherche;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Previous;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Quit;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Aide;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.StatusStrip ss_Status;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Name;
        private System.Windows.Forms.TabControl tc_General;
        private System.Windows.Forms.TabPage tab_FicheMed;
        private System.Windows.Forms.TabPage tab_HE;
        private System.Windows.Forms.TabPage tab_Biodynamics;
        private System.Windows.Forms.TabPage tab_Kinergetique;
        private System.Windows.Forms.TabPage tab_1;
        private System.Windows.Forms.TabPage tab_2;
        private System.Windows.Forms.TabPage tab_3;
        private System.Windows.Forms.ToolStripMenuItem enregistrerToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Updated;
        private System.Windows.Forms.TabPage tab_4;
        private System.Windows.Forms.RichTextBox tb_3;
        private System.Windows.Forms.RichTextBox tb_FicheMed;
        private System.Windows.Forms.RichTextBox tb_HE;
        private System.Windows.Forms.RichTextBox tb_Biodynamics;
        private System.Windows.Forms.RichTextBox tb_Kinergetique;
        private System.Windows.Forms.RichTextBox tb_1;
        private System.Windows.Forms.RichTextBox tb_2;
        private System.Windows.Forms.RichTextBox tb_4;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Debug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SeekDoctor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Reputation;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Modification;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Supprimer;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Honoraire;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Manage;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDoctor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddReput;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddHonoraire;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModDoctor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModReput;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModHonoraire;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPatient;
        private System.Windows.Forms.ToolStripMenuItem aProposToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajoutPhotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ViewPic;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDrug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_NewPatientSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_NewDoctorSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_TypeMedicamentSeeker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_MutuelleSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ReputationSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DrugSeeker;
        private System.Windows.Forms.ToolStripMenuItem ajouterUntypeDeMédicamentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;

    }
}
