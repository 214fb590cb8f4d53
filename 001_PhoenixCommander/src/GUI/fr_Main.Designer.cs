namespace PhoenixCommander.GUI {
	partial class fr_Main {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnl_Menu;
		private System.Windows.Forms.TableLayoutPanel tlp_Menu;
		private System.Windows.Forms.Button btn_Cala;
		private System.Windows.Forms.Button btn_Pata;
		private System.Windows.Forms.Button btn_Poto;
		private System.Windows.Forms.Button btn_Pega;
		private System.Windows.Forms.Button btn_Paga;
		private System.Windows.Forms.Button btn_Stata;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
			this.pnl_Menu = new System.Windows.Forms.Panel();
			this.tlp_Menu = new System.Windows.Forms.TableLayoutPanel();
			this.btn_Cala = new System.Windows.Forms.Button();
			this.btn_Pata = new System.Windows.Forms.Button();
			this.btn_Poto = new System.Windows.Forms.Button();
			this.btn_Pega = new System.Windows.Forms.Button();
			this.btn_Paga = new System.Windows.Forms.Button();
			this.btn_Stata = new System.Windows.Forms.Button();
			this.pnl_Menu.SuspendLayout();
			this.tlp_Menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl_Menu
			// 
			this.pnl_Menu.Controls.Add(this.tlp_Menu);
			this.pnl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnl_Menu.Location = new System.Drawing.Point(0, 0);
			this.pnl_Menu.Name = "pnl_Menu";
			this.pnl_Menu.Size = new System.Drawing.Size(121, 864);
			this.pnl_Menu.TabIndex = 0;
			// 
			// tlp_Menu
			// 
			this.tlp_Menu.ColumnCount = 1;
			this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlp_Menu.Controls.Add(this.btn_Cala, 0, 0);
			this.tlp_Menu.Controls.Add(this.btn_Pata, 0, 1);
			this.tlp_Menu.Controls.Add(this.btn_Poto, 0, 2);
			this.tlp_Menu.Controls.Add(this.btn_Pega, 0, 3);
			this.tlp_Menu.Controls.Add(this.btn_Paga, 0, 4);
			this.tlp_Menu.Controls.Add(this.btn_Stata, 0, 5);
			this.tlp_Menu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_Menu.Location = new System.Drawing.Point(0, 0);
			this.tlp_Menu.Name = "tlp_Menu";
			this.tlp_Menu.RowCount = 6;
			this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tlp_Menu.Size = new System.Drawing.Size(121, 864);
			this.tlp_Menu.TabIndex = 0;
			// 
			// btn_Cala
			// 
			this.btn_Cala.BackColor = System.Drawing.Color.White;
			this.btn_Cala.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cala.BackgroundImage")));
			this.btn_Cala.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Cala.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Cala.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Cala.Location = new System.Drawing.Point(3, 3);
			this.btn_Cala.Name = "btn_Cala";
			this.btn_Cala.Size = new System.Drawing.Size(115, 138);
			this.btn_Cala.TabIndex = 0;
			this.btn_Cala.Text = "Agenda";
			this.btn_Cala.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_Cala.UseVisualStyleBackColor = false;
			this.btn_Cala.Click += new System.EventHandler(this.MenuClick_Cala);
			// 
			// btn_Pata
			// 
			this.btn_Pata.BackColor = System.Drawing.Color.White;
			this.btn_Pata.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Pata.BackgroundImage")));
			this.btn_Pata.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Pata.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Pata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Pata.Location = new System.Drawing.Point(3, 147);
			this.btn_Pata.Name = "btn_Pata";
			this.btn_Pata.Size = new System.Drawing.Size(115, 138);
			this.btn_Pata.TabIndex = 1;
			this.btn_Pata.Text = "Fiches médicales";
			this.btn_Pata.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_Pata.UseVisualStyleBackColor = false;
			this.btn_Pata.Click += new System.EventHandler(this.MenuClick_Pata);
			// 
			// btn_Poto
			// 
			this.btn_Poto.BackColor = System.Drawing.Color.White;
			this.btn_Poto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Poto.BackgroundImage")));
			this.btn_Poto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Poto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Poto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Poto.Location = new System.Drawing.Point(3, 291);
			this.btn_Poto.Name = "btn_Poto";
			this.btn_Poto.Size = new System.Drawing.Size(115, 138);
			this.btn_Poto.TabIndex = 2;
			this.btn_Poto.Text = "Photos";
			this.btn_Poto.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_Poto.UseVisualStyleBackColor = false;
			this.btn_Poto.Click += new System.EventHandler(this.MenuClick_Poto);
			// 
			// btn_Pega
			// 
			this.btn_Pega.BackColor = System.Drawing.Color.White;
			this.btn_Pega.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Pega.BackgroundImage")));
			this.btn_Pega.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Pega.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Pega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Pega.Location = new System.Drawing.Point(3, 435);
			this.btn_Pega.Name = "btn_Pega";
			this.btn_Pega.Size = new System.Drawing.Size(115, 138);
			this.btn_Pega.TabIndex = 3;
			this.btn_Pega.Text = "Prescriptions";
			this.btn_Pega.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_Pega.UseVisualStyleBackColor = false;
			this.btn_Pega.Click += new System.EventHandler(this.MenuClick_Pega);
			// 
			// btn_Paga
			// 
			this.btn_Paga.BackColor = System.Drawing.Color.White;
			this.btn_Paga.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Paga.BackgroundImage")));
			this.btn_Paga.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Paga.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Paga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Paga.Location = new System.Drawing.Point(3, 579);
			this.btn_Paga.Name = "btn_Paga";
			this.btn_Paga.Size = new System.Drawing.Size(115, 138);
			this.btn_Paga.TabIndex = 4;
			this.btn_Paga.Text = "Honoraires";
			this.btn_Paga.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_Paga.UseVisualStyleBackColor = false;
			this.btn_Paga.Click += new System.EventHandler(this.MenuClick_Paga);
			// 
			// btn_Stata
			// 
			this.btn_Stata.BackColor = System.Drawing.Color.White;
			this.btn_Stata.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Stata.BackgroundImage")));
			this.btn_Stata.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Stata.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_Stata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_Stata.Location = new System.Drawing.Point(3, 723);
			this.btn_Stata.Name = "btn_Stata";
			this.btn_Stata.Size = new System.Drawing.Size(115, 138);
			this.btn_Stata.TabIndex = 5;
			this.btn_Stata.Text = "Statistiques";
			this.btn_Stata.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_Stata.UseVisualStyleBackColor = false;
			this.btn_Stata.Click += new System.EventHandler(this.MenuClick_Stata);
			// 
			// fr_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(898, 864);
			this.Controls.Add(this.pnl_Menu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MinimumSize = new System.Drawing.Size(906, 891);
			this.Name = "fr_Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Phoenix Suite";
			this.Load += new System.EventHandler(this.Event_FrameLoad);
			this.pnl_Menu.ResumeLayout(false);
			this.tlp_Menu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
