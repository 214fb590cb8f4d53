namespace PhoenixUninstaller.GUI
{
    partial class fr_Main
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Phoenix = new System.Windows.Forms.GroupBox();
            this.cb_Stata = new System.Windows.Forms.CheckBox();
            this.cb_Paga = new System.Windows.Forms.CheckBox();
            this.cb_Poto = new System.Windows.Forms.CheckBox();
            this.cb_Pata = new System.Windows.Forms.CheckBox();
            this.cb_Cala = new System.Windows.Forms.CheckBox();
            this.btn_Process = new System.Windows.Forms.Button();
            this.cb_PhoenixSuite = new System.Windows.Forms.CheckBox();
            this.tlp_General.SuspendLayout();
            this.gb_Phoenix.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tlp_General.Controls.Add(this.gb_Phoenix, 0, 0);
            this.tlp_General.Controls.Add(this.btn_Process, 1, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 1;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tlp_General.Size = new System.Drawing.Size(430, 166);
            this.tlp_General.TabIndex = 0;
            // 
            // gb_Phoenix
            // 
            this.gb_Phoenix.Controls.Add(this.cb_PhoenixSuite);
            this.gb_Phoenix.Controls.Add(this.cb_Stata);
            this.gb_Phoenix.Controls.Add(this.cb_Paga);
            this.gb_Phoenix.Controls.Add(this.cb_Poto);
            this.gb_Phoenix.Controls.Add(this.cb_Pata);
            this.gb_Phoenix.Controls.Add(this.cb_Cala);
            this.gb_Phoenix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Phoenix.Location = new System.Drawing.Point(3, 3);
            this.gb_Phoenix.Name = "gb_Phoenix";
            this.gb_Phoenix.Size = new System.Drawing.Size(189, 160);
            this.gb_Phoenix.TabIndex = 0;
            this.gb_Phoenix.TabStop = false;
            this.gb_Phoenix.Text = "Applications installées";
            // 
            // cb_Stata
            // 
            this.cb_Stata.AutoSize = true;
            this.cb_Stata.Enabled = false;
            this.cb_Stata.Location = new System.Drawing.Point(9, 138);
            this.cb_Stata.Name = "cb_Stata";
            this.cb_Stata.Size = new System.Drawing.Size(155, 17);
            this.cb_Stata.TabIndex = 4;
            this.cb_Stata.Text = "Phoenix Stata - Statistiques";
            this.cb_Stata.UseVisualStyleBackColor = true;
            // 
            // cb_Paga
            // 
            this.cb_Paga.AutoSize = true;
            this.cb_Paga.Enabled = false;
            this.cb_Paga.Location = new System.Drawing.Point(9, 115);
            this.cb_Paga.Name = "cb_Paga";
            this.cb_Paga.Size = new System.Drawing.Size(153, 17);
            this.cb_Paga.TabIndex = 3;
            this.cb_Paga.Text = "Phoenix Paga - Payements";
            this.cb_Paga.UseVisualStyleBackColor = true;
            // 
            // cb_Poto
            // 
            this.cb_Poto.AutoSize = true;
            this.cb_Poto.Enabled = false;
            this.cb_Poto.Location = new System.Drawing.Point(9, 92);
            this.cb_Poto.Name = "cb_Poto";
            this.cb_Poto.Size = new System.Drawing.Size(131, 17);
            this.cb_Poto.TabIndex = 2;
            this.cb_Poto.Text = "Phoenix Poto - Photos";
            this.cb_Poto.UseVisualStyleBackColor = true;
            // 
            // cb_Pata
            // 
            this.cb_Pata.AutoSize = true;
            this.cb_Pata.Enabled = false;
            this.cb_Pata.Location = new System.Drawing.Point(9, 69);
            this.cb_Pata.Name = "cb_Pata";
            this.cb_Pata.Size = new System.Drawing.Size(174, 17);
            this.cb_Pata.TabIndex = 1;
            this.cb_Pata.Text = "Phoenix Pata - Fiche médicales";
            this.cb_Pata.UseVisualStyleBackColor = true;
            // 
            // cb_Cala
            // 
            this.cb_Cala.AutoSize = true;
            this.cb_Cala.Enabled = false;
            this.cb_Cala.Location = new System.Drawing.Point(9, 46);
            this.cb_Cala.Name = "cb_Cala";
            this.cb_Cala.Size = new System.Drawing.Size(134, 17);
            this.cb_Cala.TabIndex = 0;
            this.cb_Cala.Text = "Phoenix Cala - Agenda";
            this.cb_Cala.UseVisualStyleBackColor = true;
            // 
            // btn_Process
            // 
            this.btn_Process.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Process.Location = new System.Drawing.Point(198, 3);
            this.btn_Process.Name = "btn_Process";
            this.btn_Process.Size = new System.Drawing.Size(229, 160);
            this.btn_Process.TabIndex = 1;
            this.btn_Process.Text = "Désinstaller les applications selectionnées";
            this.btn_Process.UseVisualStyleBackColor = true;
            this.btn_Process.Click += new System.EventHandler(this.Click_Process);
            // 
            // cb_PhoenixSuite
            // 
            this.cb_PhoenixSuite.AutoSize = true;
            this.cb_PhoenixSuite.Enabled = false;
            this.cb_PhoenixSuite.Location = new System.Drawing.Point(9, 23);
            this.cb_PhoenixSuite.Name = "cb_PhoenixSuite";
            this.cb_PhoenixSuite.Size = new System.Drawing.Size(91, 17);
            this.cb_PhoenixSuite.TabIndex = 5;
            this.cb_PhoenixSuite.Text = "Phoenix Suite";
            this.cb_PhoenixSuite.UseVisualStyleBackColor = true;
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 166);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(438, 193);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(438, 172);
            this.Name = "fr_Main";
            this.Text = "Désintallation...";
            this.Load += new System.EventHandler(this.Event_Load);
            this.tlp_General.ResumeLayout(false);
            this.gb_Phoenix.ResumeLayout(false);
            this.gb_Phoenix.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Phoenix;
        private System.Windows.Forms.CheckBox cb_Stata;
        private System.Windows.Forms.CheckBox cb_Paga;
        private System.Windows.Forms.CheckBox cb_Poto;
        private System.Windows.Forms.CheckBox cb_Pata;
        private System.Windows.Forms.CheckBox cb_Cala;
        private System.Windows.Forms.Button btn_Process;
        private System.Windows.Forms.CheckBox cb_PhoenixSuite;
    }
}
