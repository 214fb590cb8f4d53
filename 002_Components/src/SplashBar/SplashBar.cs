using System;
using System.Drawing;
using System.Windows.Forms;

namespace Components.SplashBar
{
    /// <summary>
    /// Fenêtre de démarrage avec une barre de progression, montrée pendant le chargement.
    /// </summary>
    public class SplashBar : Form
    {
        private static SplashBar vSplash = null;
        private ProgressBar pb_Progress;

        private SplashBar(int _Maximum, int _Minimum, int _Step)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(320, 60);
            this.Text = "Phoenix - Chargement...";
            pb_Progress = new ProgressBar();
            pb_Progress.SetBounds(10, 18, 300, 24);
            pb_Progress.Maximum = _Maximum;
            pb_Progress.Minimum = _Minimum;
            pb_Progress.Step = _Step;
            this.Controls.Add(pb_Progress);
        }

        /// <summary>
        /// Affiche la fenêtre de démarrage.
        /// </summary>
        public static void ShowSplash(int _Maximum, int _Minimum, int _Step)
        {
            CloseSplash();
            vSplash = new SplashBar(_Maximum, _Minimum, _Step);
            vSplash.Show();
            vSplash.Refresh();
        }

        /// <summary>
        /// Avance la barre d'un pas.
        /// </summary>
        public static void PerformStep()
        {
            if (vSplash == null) return;
            vSplash.pb_Progress.PerformStep();
            vSplash.Refresh();
        }

        /// <summary>
        /// Ferme la fenêtre de démarrage ; sans effet si elle n'est pas ouverte.
        /// </summary>
        public static void CloseSplash()
        {
            if (vSplash == null) return;
            vSplash.Close();
            vSplash.Dispose();
            vSplash = null;
        }
    }
}
