namespace Components.Agenda.GUI
{
    partial class MonthAgenda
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pb_Agenda = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Agenda)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Agenda
            // 
            this.pb_Agenda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Agenda.Location = new System.Drawing.Point(0, 0);
            this.pb_Agenda.Name = "pb_Agenda";
            this.pb_Agenda.Size = new System.Drawing.Size(590, 408);
            this.pb_Agenda.TabIndex = 0;
            this.pb_Agenda.TabStop = false;
            this.pb_Agenda.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_PictureBox_MouseDown);
            this.pb_Agenda.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_PictureBox_MouseMove);
            this.pb_Agenda.Paint += new System.Windows.Forms.PaintEventHandler(this.Event_PictureBox_Paint);
            this.pb_Agenda.SizeChanged += new System.EventHandler(this.Event_PictureBox_SizeChanged);
            // 
            // MonthCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pb_Agenda);
            this.MinimumSize = new System.Drawing.Size(590, 408);
            this.Name = "MonthAgenda";
            this.Size = new System.Drawing.Size(590, 408);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Agenda)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pb_Agenda;
    }
}
