using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utils.DataBase;
using PhoenixDLL.Class.Managers;

namespace PhoenixPrescription.GUI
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.ms_General = new System.Windows.Forms.MenuStrip();
            this.fichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SelectionPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SelectionMedic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddPrescription = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Apprecu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModifyDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_AddPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.modifierUnPatientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMEnu_APropos = new System.Windows.Forms.ToolStripMenuItem();
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Patient = new System.Windows.Forms.GroupBox();
            this.lbl_City = new System.Windows.Forms.Label();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.lbl_DateOfBirth = new System.Windows.Forms.Label();
            this.lbl_Nom = new System.Windows.Forms.Label();
            this.gb_Medical = new System.Windows.Forms.GroupBox();
            this.lbl_Homeo = new System.Windows.Forms.Label();
            this.lbl_Medic = new System.Windows.Forms.Label();
            this.lbl_LastUpdate = new System.Windows.Forms.Label();
            this.lbl_Prescriptions = new System.Windows.Forms.Label();
            this.tlp_Prescription = new System.Windows.Forms.TableLayoutPanel();
            this.btn_SelectMedic = new System.Windows.Forms.Button();
            this.lbl_Medicament = new System.Windows.Forms.Label();
            this.btn_Accepter = new System.Windows.Forms.Button();
            this.gb_Rmq = new System.Windows.Forms.GroupBox();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.gb_Historique = new System.Windows.Forms.GroupBox();
            this.dgv_Prescription = new System.Windows.Forms.DataGridView();
            this.cms_DgvMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mofidierCettePrescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supprimerCettePrescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ppd_PrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.historiqueDunPatientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_General.SuspendLayout();
            this.tlp_General.SuspendLayout();
            this.gb_Patient.SuspendLayout();
            this.gb_Medical.SuspendLayout();
            this.tlp_Prescription.SuspendLayout();
            this.gb_Rmq.SuspendLayout();
            this.gb_Historique.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescription)).BeginInit();
            this.cms_DgvMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_General
            // 
            this.ms_General.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fichierToolStripMenuItem,
            this.gestionToolStripMenuItem,
            this.aideToolStripMenuItem});
            this.ms_General.Location = new System.Drawing.Point(0, 0);
            this.ms_General.Name = "ms_General";
            this.ms_General.Size = new System.Drawing.Size(642, 24);
            this.ms_General.TabIndex = 0;
            this.ms_General.Text = "menuStrip1";
            // 
            // fichierToolStripMenuItem
            // 
            this.fichierToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_SelectionPatient,
            this.tsMenu_SelectionMedic,
            this.tsMenu_AddPrescription,
            this.toolStripSeparator2,
            this.historiqueDunPatientToolStripMenuItem,
            this.toolStripSeparator3,
            this.tsMenu_Apprecu,
            this.tsMenu_Print});
            this.fichierToolStripMenuItem.Name = "fichierToolStripMenuItem";
            this.fichierToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.fichierToolStripMenuItem.Text = "&Fichier";
            // 
            // tsMenu_SelectionPatient
            // 
            this.tsMenu_SelectionPatient.Name = "tsMenu_SelectionPatient";
            this.tsMenu_SelectionPatient.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_SelectionPatient.Text = "&Selection d\'un patient...";
            this.tsMenu_SelectionPatient.Click += new System.EventHandler(this.MenuClick_SelectPatient);
            // 
            // tsMenu_SelectionMedic
            // 
            this.tsMenu_SelectionMedic.Enabled = false;
            this.tsMenu_SelectionMedic.Name = "tsMenu_SelectionMedic";
            this.tsMenu_SelectionMedic.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_SelectionMedic.Text = "Selection d\'un médicament...";
            this.tsMenu_SelectionMedic.Click += new System.EventHandler(this.MenuClick_SelectDrug);
            // 
            // tsMenu_AddPrescription
            // 
            this.tsMenu_AddPrescription.Enabled = false;
            this.tsMenu_AddPrescription.Name = "tsMenu_AddPrescription";
            this.tsMenu_AddPrescription.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_AddPrescription.Text = "&Ajouter la prescription";
            this.tsMenu_AddPrescription.Click += new System.EventHandler(this.MenuClick_AddPrescription);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // tsMenu_Apprecu
            // 
            this.tsMenu_Apprecu.Name = "tsMenu_Apprecu";
            this.tsMenu_Apprecu.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_Apprecu.Text = "&Aperçu avant impression...";
            this.tsMenu_Apprecu.Click += new System.EventHandler(this.MenuClick_PrintPreview);
            // 
            // tsMenu_Print
            // 
            this.tsMenu_Print.Name = "tsMenu_Print";
            this.tsMenu_Print.Size = new System.Drawing.Size(223, 22);
            this.tsMenu_Print.Text = "&Configurer l\'imprimante...";
            this.tsMenu_Print.Click += new System.EventHandler(this.MenuClick_SetupPrinter);
            // 
            // gestionToolStripMenuItem
            // 
            this.gestionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_AddDrug,
            this.tsMenu_ModifyDrug,
            this.toolStripSeparator1,
            this.tsMenu_AddPatient,
            this.modifierUnPatientToolStripMenuItem});
            this.gestionToolStripMenuItem.Name = "gestionToolStripMenuItem";
            this.gestionToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.gestionToolStripMenuItem.Text = "&Gestion";
            // 
            // tsMenu_AddDrug
            // 
            this.tsMenu_AddDrug.Name = "tsMenu_AddDrug";
            this.tsMenu_AddDrug.Size = new System.Drawing.Size(237, 22);
            this.tsMenu_AddDrug.Text = "&Ajout de médicament...";
            this.tsMenu_AddDrug.Click += new System.EventHandler(this.MenuClick_AddDrug);
            // 
            // tsMenu_ModifyDrug
            // 
            this.tsMenu_ModifyDrug.Name = "tsMenu_ModifyDrug";
            this.tsMenu_ModifyDrug.Size = new System.Drawing.Size(237, 22);
            this.tsMenu_ModifyDrug.Text = "&Modification d\'un médicament...";
            this.tsMenu_ModifyDrug.Click += new System.EventHandler(this.MenuClick_ModifyDrug);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(234, 6);
            // 
            // tsMenu_AddPatient
            // 
            this.tsMenu_AddPatient.Name = "tsMenu_AddPatient";
            this.tsMenu_AddPatient.Size = new System.Drawing.Size(237, 22);
            this.tsMenu_AddPatient.Text = "Ajout d\'un &patient...";
            this.tsMenu_AddPatient.Click += new System.EventHandler(this.MenuClick_AddPatient);
            // 
            // modifierUnPatientToolStripMenuItem
            // 
            this.modifierUnPatientToolStripMenuItem.Name = "modifierUnPatientToolStripMenuItem";
            this.modifierUnPatientToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.modifierUnPatientToolStripMenuItem.Text = "Mo&difier un patient...";
            this.modifierUnPatientToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_ModifyPatient);
            // 
            // aideToolStripMenuItem
            // 
            this.aideToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.tsMEnu_APropos});
            this.aideToolStripMenuItem.Name = "aideToolStripMenuItem";
            this.aideToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.aideToolStripMenuItem.Text = "&Aide";
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size(140, 22);
            this.tsMenu_Options.Text = "&Options...";
            this.tsMenu_Options.Click += new System.EventHandler(this.MenuClick_Options);
            // 
            // tsMEnu_APropos
            // 
            this.tsMEnu_APropos.Name = "tsMEnu_APropos";
            this.tsMEnu_APropos.Size = new System.Drawing.Size(140, 22);
            this.tsMEnu_APropos.Text = "&A propos...";
            this.tsMEnu_APropos.Click += new System.EventHandler(this.MenuClick_APropos);
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.gb_Patient, 0, 0);
            this.tlp_General.Controls.Add(this.gb_Medical, 1, 0);
            this.tlp_General.Controls.Add(this.tlp_Prescription, 0, 1);
            this.tlp_General.Controls.Add(this.gb_Historique, 1, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 24);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.04283F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 78.95717F));
            this.tlp_General.Size = new System.Drawing.Size(642, 433);
            this.tlp_General.TabIndex = 1;
            // 
            // gb_Patient
            // 
            this.gb_Patient.Controls.Add(this.lbl_City);
            this.gb_Patient.Controls.Add(this.lbl_Address);
            this.gb_Patient.Controls.Add(this.lbl_DateOfBirth);
            this.gb_Patient.Controls.Add(this.lbl_Nom);
            this.gb_Patient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Patient.Location = new System.Drawing.Point(3, 3);
            this.gb_Patient.Name = "gb_Patient";
            this.gb_Patient.Size = new System.Drawing.Size(315, 85);
            this.gb_Patient.TabIndex = 0;
            this.gb_Patient.TabStop = false;
            this.gb_Patient.Text = "Informations sur le patient:";
            // 
            // lbl_City
            // 
            this.lbl_City.AutoSize = true;
            this.lbl_City.Location = new System.Drawing.Point(9, 86);
            this.lbl_City.Name = "lbl_City";
            this.lbl_City.Size = new System.Drawing.Size(35, 13);
            this.lbl_City.TabIndex = 3;
            this.lbl_City.Text = "label4";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(9, 65);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(35, 13);
            this.lbl_Address.TabIndex = 2;
            this.lbl_Address.Text = "label3";
            // 
            // lbl_DateOfBirth
            // 
            this.lbl_DateOfBirth.AutoSize = true;
            this.lbl_DateOfBirth.Location = new System.Drawing.Point(9, 44);
            this.lbl_DateOfBirth.Name = "lbl_DateOfBirth";
            this.lbl_DateOfBirth.Size = new System.Drawing.Size(35, 13);
            this.lbl_DateOfBirth.TabIndex = 1;
            this.lbl_DateOfBirth.Text = "label2";
            // 
            // lbl_Nom
            // 
            this.lbl_Nom.AutoSize = true;
            this.lbl_Nom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Nom.Location = new System.Drawing.Point(9, 23);
            this.lbl_Nom.Name = "lbl_Nom";
            this.lbl_Nom.Size = new System.Drawing.Size(41, 13);
            this.lbl_Nom.TabIndex = 0;
            this.lbl_Nom.Text = "label1";
            // 
            // gb_Medical
            // 
            this.gb_Medical.Controls.Add(this.lbl_Homeo);
            this.gb_Medical.Controls.Add(this.lbl_Medic);
            this.gb_Medical.Controls.Add(this.lbl_LastUpdate);
            this.gb_Medical.Controls.Add(this.lbl_Prescriptions);
            this.gb_Medical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Medical.Location = new System.Drawing.Point(324, 3);
            this.gb_Medical.Name = "gb_Medical";
            this.gb_Medical.Size = new System.Drawing.Size(315, 85);
            this.gb_Medical.TabIndex = 1;
            this.gb_Medical.TabStop = false;
            this.gb_Medical.Text = "Informations médicales";
            // 
            // lbl_Homeo
            // 
            this.lbl_Homeo.AutoSize = true;
            this.lbl_Homeo.Location = new System.Drawing.Point(12, 85);
            this.lbl_Homeo.Name = "lbl_Homeo";
            this.lbl_Homeo.Size = new System.Drawing.Size(35, 13);
            this.lbl_Homeo.TabIndex = 3;
            this.lbl_Homeo.Text = "label2";
            // 
            // lbl_Medic
            // 
            this.lbl_Medic.AutoSize = true;
            this.lbl_Medic.Location = new System.Drawing.Point(12, 64);
            this.lbl_Medic.Name = "lbl_Medic";
            this.lbl_Medic.Size = new System.Drawing.Size(35, 13);
            this.lbl_Medic.TabIndex = 2;
            this.lbl_Medic.Text = "label1";
            // 
            // lbl_LastUpdate
            // 
            this.lbl_LastUpdate.AutoSize = true;
            this.lbl_LastUpdate.Location = new System.Drawing.Point(12, 44);
            this.lbl_LastUpdate.Name = "lbl_LastUpdate";
            this.lbl_LastUpdate.Size = new System.Drawing.Size(35, 13);
            this.lbl_LastUpdate.TabIndex = 1;
            this.lbl_LastUpdate.Text = "label2";
            // 
            // lbl_Prescriptions
            // 
            this.lbl_Prescriptions.AutoSize = true;
            this.lbl_Prescriptions.Location = new System.Drawing.Point(12, 23);
            this.lbl_Prescriptions.Name = "lbl_Prescriptions";
            this.lbl_Prescriptions.Size = new System.Drawing.Size(35, 13);
            this.lbl_Prescriptions.TabIndex = 0;
            this.lbl_Prescriptions.Text = "label1";
            // 
            // tlp_Prescription
            // 
            this.tlp_Prescription.ColumnCount = 2;
            this.tlp_Prescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Prescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Prescription.Controls.Add(this.btn_SelectMedic, 0, 0);
            this.tlp_Prescription.Controls.Add(this.lbl_Medicament, 1, 0);
            this.tlp_Prescription.Controls.Add(this.btn_Accepter, 0, 2);
            this.tlp_Prescription.Controls.Add(this.gb_Rmq, 0, 1);
            this.tlp_Prescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Prescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlp_Prescription.Location = new System.Drawing.Point(3, 94);
            this.tlp_Prescription.Name = "tlp_Prescription";
            this.tlp_Prescription.RowCount = 3;
            this.tlp_Prescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.868421F));
            this.tlp_Prescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90.13158F));
            this.tlp_Prescription.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlp_Prescription.Size = new System.Drawing.Size(315, 336);
            this.tlp_Prescription.TabIndex = 2;
            // 
            // btn_SelectMedic
            // 
            this.btn_SelectMedic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_SelectMedic.Enabled = false;
            this.btn_SelectMedic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SelectMedic.Location = new System.Drawing.Point(3, 3);
            this.btn_SelectMedic.Name = "btn_SelectMedic";
            this.btn_SelectMedic.Size = new System.Drawing.Size(151, 24);
            this.btn_SelectMedic.TabIndex = 0;
            this.btn_SelectMedic.Text = "Prescrire...";
            this.btn_SelectMedic.UseVisualStyleBackColor = true;
            this.btn_SelectMedic.Click += new System.EventHandler(this.MenuClick_SelectDrug);
            // 
            // lbl_Medicament
            // 
            this.lbl_Medicament.AutoSize = true;
            this.lbl_Medicament.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Medicament.Location = new System.Drawing.Point(160, 0);
            this.lbl_Medicament.Name = "lbl_Medicament";
            this.lbl_Medicament.Size = new System.Drawing.Size(152, 30);
            this.lbl_Medicament.TabIndex = 1;
            this.lbl_Medicament.Text = "Aucun";
            this.lbl_Medicament.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Accepter
            // 
            this.tlp_Prescription.SetColumnSpan(this.btn_Accepter, 2);
            this.btn_Accepter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Accepter.Enabled = false;
            this.btn_Accepter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Accepter.Location = new System.Drawing.Point(3, 307);
            this.btn_Accepter.Name = "btn_Accepter";
            this.btn_Accepter.Size = new System.Drawing.Size(309, 26);
            this.btn_Accepter.TabIndex = 2;
            this.btn_Accepter.Text = "Accepter";
            this.btn_Accepter.UseVisualStyleBackColor = true;
            this.btn_Accepter.Click += new System.EventHandler(this.MenuClick_AddPrescription);
            // 
            // gb_Rmq
            // 
            this.tlp_Prescription.SetColumnSpan(this.gb_Rmq, 2);
            this.gb_Rmq.Controls.Add(this.tb_Remarks);
            this.gb_Rmq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Rmq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Rmq.Location = new System.Drawing.Point(3, 33);
            this.gb_Rmq.Name = "gb_Rmq";
            this.gb_Rmq.Size = new System.Drawing.Size(309, 268);
            this.gb_Rmq.TabIndex = 3;
            this.gb_Rmq.TabStop = false;
            this.gb_Rmq.Text = "Remarques";
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Remarks.Location = new System.Drawing.Point(3, 16);
            this.tb_Remarks.Multiline = true;
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.Size = new System.Drawing.Size(303, 249);
            this.tb_Remarks.TabIndex = 0;
            // 
            // gb_Historique
            // 
            this.gb_Historique.Controls.Add(this.dgv_Prescription);
            this.gb_Historique.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Historique.Location = new System.Drawing.Point(324, 94);
            this.gb_Historique.Name = "gb_Historique";
            this.gb_Historique.Size = new System.Drawing.Size(315, 336);
            this.gb_Historique.TabIndex = 3;
            this.gb_Historique.TabStop = false;
            this.gb_Historique.Text = "Médicaments prescris";
            // 
            // dgv_Prescription
            // 
            this.dgv_Prescription.AllowUserToAddRows = false;
            this.dgv_Prescription.AllowUserToDeleteRows = false;
            this.dgv_Prescription.AllowUserToOrderColumns = true;
            this.dgv_Prescription.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Prescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Prescription.ContextMenuStrip = this.cms_DgvMenu;
            this.dgv_Prescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Prescription.Location = new System.Drawing.Point(3, 16);
            this.dgv_Prescription.MultiSelect = false;
            this.dgv_Prescription.Name = "dgv_Prescription";
            this.dgv_Prescription.ReadOnly = true;
            this.dgv_Prescription.RowHeadersVisible = false;
            this.dgv_Prescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Prescription.Size = new System.Drawing.Size(309, 317);
            this.dgv_Prescription.TabIndex = 0;
            // 
            // cms_DgvMenu
            // 
            this.cms_DgvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mofidierCettePrescriptionToolStripMenuItem,
            this.supprimerCettePrescriptionToolStripMenuItem});
            this.cms_DgvMenu.Name = "cms_DgvMenu";
            this.cms_DgvMenu.Size = new System.Drawing.Size(233, 48);
            // 
            // mofidierCettePrescriptionToolStripMenuItem
            // 
            this.mofidierCettePrescriptionToolStripMenuItem.Name = "mofidierCettePrescriptionToolStripMenuItem";
            this.mofidierCettePrescriptionToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.mofidierCettePrescriptionToolStripMenuItem.Text = "&Mofidier cette prescription...";
            this.mofidierCettePrescriptionToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_ModificationPrescription);
            // 
            // supprimerCettePrescriptionToolStripMenuItem
            // 
            this.supprimerCettePrescriptionToolStripMenuItem.Name = "supprimerCettePrescriptionToolStripMenuItem";
            this.supprimerCettePrescriptionToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.supprimerCettePrescriptionToolStripMenuItem.Text = "&Supprimer cette prescription...";
            this.supprimerCettePrescriptionToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_SuppressionPrescription);
            // 
            // ppd_PrintPreview
            // 
            this.ppd_PrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppd_PrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppd_PrintPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.ppd_PrintPreview.Enabled = true;
            this.ppd_PrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("ppd_PrintPreview.Icon")));
            this.ppd_PrintPreview.Name = "ppd";
            this.ppd_PrintPreview.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
            // 
            // historiqueDunPatientToolStripMenuItem
            // 
            this.historiqueDunPatientToolStripMenuItem.Name = "historiqueDunPatientToolStripMenuItem";
            this.historiqueDunPatientToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.historiqueDunPatientToolStripMenuItem.Text = "&Historique d\'un patient...";
            this.historiqueDunPatientToolStripMenuItem.Click += new System.EventHandler(this.MenuClick_HistoriquePatient);
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.Controls.Add(this.tlp_General);
            this.Controls.Add(this.ms_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_General;
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Phoenix - Torrovio";
            this.ms_General.ResumeLayout(false);
            this.ms_General.PerformLayout();
            this.tlp_General.ResumeLayout(false);
            this.gb_Patient.ResumeLayout(false);
            this.gb_Patient.PerformLayout();
            this.gb_Medical.ResumeLayout(false);
            this.gb_Medical.PerformLayout();
            this.tlp_Prescription.ResumeLayout(false);
            this.tlp_Prescription.PerformLayout();
            this.gb_Rmq.ResumeLayout(false);
            this.gb_Rmq.PerformLayout();
            this.gb_Historique.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescription)).EndInit();
            this.cms_DgvMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip ms_General;
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SelectionPatient;
        private System.Windows.Forms.ToolStripMenuItem aideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.ToolStripMenuItem tsMEnu_APropos;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SelectionMedic;
        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Patient;
        private System.Windows.Forms.Label lbl_City;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.Label lbl_DateOfBirth;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.GroupBox gb_Medical;
        private System.Windows.Forms.Label lbl_LastUpdate;
        private System.Windows.Forms.Label lbl_Prescriptions;
        private System.Windows.Forms.Label lbl_Homeo;
        private System.Windows.Forms.Label lbl_Medic;
        private System.Windows.Forms.TableLayoutPanel tlp_Prescription;
        private System.Windows.Forms.Button btn_SelectMedic;
        private System.Windows.Forms.Label lbl_Medicament;
        private System.Windows.Forms.Button btn_Accepter;
        private System.Windows.Forms.GroupBox gb_Rmq;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.GroupBox gb_Historique;
        private System.Windows.Forms.DataGridView dgv_Prescription;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPrescription;
        private System.Windows.Forms.ToolStripMenuItem gestionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDrug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModifyDrug;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPatient;
        private System.Windows.Forms.ToolStripMenuItem modifierUnPatientToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Apprecu;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Print;
        private System.Windows.Forms.PrintPreviewDialog ppd_PrintPreview;
        private System.Windows.Forms.ContextMenuStrip cms_DgvMenu;
        private System.Windows.Forms.ToolStripMenuItem mofidierCettePrescriptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supprimerCettePrescriptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historiqueDunPatientToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
