/*
 * Fixed dialog that shows a thumbnail of the picture being added beside a multiline box for its
 * remark. The OK button closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhoenixPics.GUI
{
    /// <summary>
    /// Montre la photo en cours d'ajout et demande sa remarque.
    /// </summary>
    public class fr_Remarks : Form
    {
        private PictureBox pb_Picture;
        private TextBox tb_Remark;
        private Button btn_OK;

        public fr_Remarks()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pb_Picture = new PictureBox();
            this.tb_Remark = new TextBox();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.pb_Picture.Location = new Point(12, 12);
            this.pb_Picture.Size = new Size(100, 100);
            this.pb_Picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.pb_Picture.Name = "pb_Picture";
            this.tb_Remark.Location = new Point(124, 12);
            this.tb_Remark.Multiline = true;
            this.tb_Remark.Size = new Size(250, 100);
            this.tb_Remark.Name = "tb_Remark";
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new Point(299, 120);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Text = "OK";
            this.ClientSize = new Size(386, 155);
            this.Controls.Add(this.pb_Picture);
            this.Controls.Add(this.tb_Remark);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_Remarks";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Remarque sur la photo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public Image Image
        {
            get { return pb_Picture.Image; }
            set { pb_Picture.Image = value; }
        }

        /// <summary>
        /// Read-only: the caller reads it after ShowDialog returns.
        /// </summary>
        public string Remark
        {
            get { return tb_Remark.Text; }
        }
    }
}
