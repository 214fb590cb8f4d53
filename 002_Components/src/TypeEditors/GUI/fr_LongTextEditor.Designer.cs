namespace Components.TypeEditors.GUI
{
	partial class fr_LongTextEditor
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_LongTextEditor));
			this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
			this.rtb_Text = new System.Windows.Forms.RichTextBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Font = new System.Windows.Forms.Button();
			this.fd_FontDialog = new System.Windows.Forms.FontDialog();
			this.tlp_General.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlp_General
			// 
			this.tlp_General.ColumnCount = 2;
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.Controls.Add(this.rtb_Text, 0, 1);
			this.tlp_General.Controls.Add(this.btn_Cancel, 0, 2);
			this.tlp_General.Controls.Add(this.btn_OK, 1, 2);
			this.tlp_General.Controls.Add(this.btn_Font, 0, 0);
			this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_General.Location = new System.Drawing.Point(0, 0);
			this.tlp_General.Name = "tlp_General";
			this.tlp_General.RowCount = 3;
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.tlp_General.Size = new System.Drawing.Size(538, 397);
			this.tlp_General.TabIndex = 0;
			this.tlp_General.SetColumnSpan(this.rtb_Text, 2);
			// 
			// rtb_Text
			// 
			this.rtb_Text.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtb_Text.Location = new System.Drawing.Point(3, 32);
			this.rtb_Text.Name = "rtb_Text";
			this.rtb_Text.Size = new System.Drawing.Size(532, 333);
			this.rtb_Text.TabIndex = 0;
			this.rtb_Text.Text = "";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Cancel.Location = new System.Drawing.Point(3, 371);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(263, 23);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.Text = "Annuler";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.Click_Cancel);
			// 
			// btn_OK
			// 
			this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_OK.Location = new System.Drawing.Point(272, 371);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(263, 23);
			this.btn_OK.TabIndex = 2;
			this.btn_OK.Text = "OK";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.Click_OK);
			// 
			// btn_Font
			// 
			this.btn_Font.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Font.Location = new System.Drawing.Point(3, 3);
			this.btn_Font.Name = "btn_Font";
			this.btn_Font.Size = new System.Drawing.Size(263, 23);
			this.btn_Font.TabIndex = 3;
			this.btn_Font.Text = "Police de caractère...";
			this.btn_Font.UseVisualStyleBackColor = true;
			this.btn_Font.Click += new System.EventHandler(this.Click_SelectFont);
			// 
			// fr_LongTextEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 397);
			this.Controls.Add(this.tlp_General);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fr_LongTextEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Text Editor";
			this.tlp_General.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tlp_General;
		private System.Windows.Forms.RichTextBox rtb_Text;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.Button btn_Font;
		private System.Windows.Forms.FontDialog fd_FontDialog;
	}
}
