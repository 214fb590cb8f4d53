/*
 * Shows a fixed-size About dialog with the suite's name and the Cala and Pata versions read from
 * Options.GetInstance(). The OK button is also the AcceptButton, so either a click or Enter closes
 * the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class;

namespace PhoenixDLL.GUI
{
    /// <summary>
    /// Boîte "A propos" des modules de Phoenix.
    /// </summary>
    public class fr_About : Form
    {
        private Label lbl_Text;
        private Button btn_OK;

        public fr_About()
        {
            InitializeComponent();
            Options options = Options.GetInstance();
            lbl_Text.Text = "Phoenix\r\nSuite de gestion de cabinet médical\r\n\r\n"
                + "Agenda (Cala) : " + options.VersionCala + "\r\n"
                + "Fiches (Pata) : " + options.VersionPata;
        }

        private void InitializeComponent()
        {
            this.lbl_Text = new Label();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.lbl_Text.Location = new Point(12, 12);
            this.lbl_Text.Size = new Size(296, 90);
            this.lbl_Text.Name = "lbl_Text";
            this.btn_OK.DialogResult = DialogResult.OK;
            this.btn_OK.Location = new Point(233, 110);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Text = "OK";
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new Size(320, 145);
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fr_About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "A propos de Phoenix";
            this.ResumeLayout(false);
        }
    }
}
