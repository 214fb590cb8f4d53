/*
 * Borderless, maximized form that shows one image zoomed, keeping its proportions, on a black
 * background. A click on the picture or any key press closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PhoenixPics.GUI
{
    /// <summary>
    /// Montre une photo en plein écran ; un clic ou une touche la ferme.
    /// </summary>
    public class fr_FullScreenPicture : Form
    {
        private PictureBox pb_Picture;

        public fr_FullScreenPicture()
        {
            this.pb_Picture = new PictureBox();
            this.pb_Picture.Dock = DockStyle.Fill;
            this.pb_Picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.pb_Picture.BackColor = Color.Black;
            // The picture box fills the whole form, so clicks land on it rather than on the form,
            // and the close handler has to be attached here.
            this.pb_Picture.Click += new EventHandler(this.Click_Close);
            this.Controls.Add(this.pb_Picture);
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;
            // KeyPreview lets the form see key presses before any focused child control does, so
            // every key reaches KeyDown_Close.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.KeyDown_Close);
            this.Name = "fr_FullScreenPicture";
            this.Text = "Photo";
        }

        private void Click_Close(object sender, EventArgs e)
        {
            this.Close();
        }

        private void KeyDown_Close(object sender, KeyEventArgs e)
        {
            this.Close();
        }

        public Image Image
        {
            get { return pb_Picture.Image; }
            set { pb_Picture.Image = value; }
        }
    }
}
