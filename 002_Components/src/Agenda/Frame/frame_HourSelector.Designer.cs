namespace Components.Agenda.Frame
{
    partial class frame_HourSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frame_HourSelector));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.hs_Selection = new Components.Agenda.GUI.HourSelector();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tlp_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.hs_Selection, 0, 0);
            this.tlp_General.Controls.Add(this.btn_OK, 0, 1);
            this.tlp_General.Controls.Add(this.btn_Cancel, 1, 1);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 2;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp_General.Size = new System.Drawing.Size(486, 319);
            this.tlp_General.TabIndex = 0;
            // 
            // hs_Selection
            // 
            this.tlp_General.SetColumnSpan(this.hs_Selection, 2);
            this.hs_Selection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hs_Selection.HourBackColor = System.Drawing.Color.White;
            this.hs_Selection.HourBackColor2 = System.Drawing.Color.Silver;
            this.hs_Selection.Location = new System.Drawing.Point(3, 3);
            this.hs_Selection.MaximumSize = new System.Drawing.Size(481, 286);
            this.hs_Selection.MinimumSize = new System.Drawing.Size(481, 286);
            this.hs_Selection.MinuteBackColor = System.Drawing.Color.White;
            this.hs_Selection.MinuteBackColor2 = System.Drawing.Color.Silver;
            this.hs_Selection.MinutesSelection = Components.Agenda.Management.MinutesSelection.HalfAnHour;
            this.hs_Selection.Name = "hs_Selection";
            this.hs_Selection.SelectedHour = new System.DateTime(((long)(0)));
            this.hs_Selection.Size = new System.Drawing.Size(481, 286);
            this.hs_Selection.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_OK.Location = new System.Drawing.Point(3, 292);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(237, 24);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "Ok";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(Click_OK);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Location = new System.Drawing.Point(246, 292);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(237, 24);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // frame_HourSelector
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(486, 319);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fr_HourSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Selection de l\'heure";
            this.tlp_General.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private Components.Agenda.GUI.HourSelector hs_Selection;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
