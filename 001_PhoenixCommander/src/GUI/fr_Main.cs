using System;
using System.Windows.Forms;

using PhoenixDLL.Class;
using PhoenixStatistics.Class;

namespace PhoenixCommander.GUI {
	/// <summary>
	/// C'est la fenêtre mère de l'application qui contient les fenêtres filles.
	/// </summary>
	public partial class fr_Main : Form {
		/// <summary>
		/// Each module keeps a single window: closing an MDI child disposes it, so the click
		/// handlers create a new one then, and otherwise bring the existing one forward.
		/// </summary>
		PhoenixAgenda.GUI.fr_Main Cala;
		PhoenixCards.GUI.fr_Main Pata;
		PhoenixPics.GUI.fr_Main Poto;
		PhoenixPrescription.GUI.fr_Main Pega;
		PhoenixMoney.GUI.fr_Main Paga;
		PhoenixStatistics.GUI.fr_Main Stata;
		
		/// <summary>
		/// Empty default sets; Program replaces both through the properties before the window is
		/// shown.
		/// </summary>
		MeetingSet vMeetingSet = new MeetingSet();
		StatManager vStatManager = new StatManager();
		
		/// <summary>
		/// Constructeur
		/// </summary>
		public fr_Main() {
			InitializeComponent();

		}

		/// <summary>
		/// Evenement appelé à l'ouverture de la fenêtre
		/// </summary>
		void Event_FrameLoad(object sender, EventArgs e) {
			BringToFront();
		}

		/// <summary>
		/// Permet d'ouvrir la fenetre pour gérer l'agenda
		/// </summary>
		void MenuClick_Cala(Object sender, EventArgs e) {
			// A disposed form cannot be shown again, so a closed window is replaced by a new
			// instance instead of being reused.
			if (Cala == null || Cala.IsDisposed) {
				Cala = new PhoenixAgenda.GUI.fr_Main();
				Cala.MdiParent = this;
                // The agenda gets the same MeetingSet instance that was loaded at startup.
                Cala.MeetingSet = this.MeetingSet;
				Cala.Show();
			} else {
				Cala.BringToFront();
			}
		}

		/// <summary>
		/// Permet d'ouvrir la fenetre pour gérer les fiches patients
		/// </summary>
		void MenuClick_Pata(Object sender, EventArgs e) {
			if (Pata == null || Pata.IsDisposed) {
				Pata = new PhoenixCards.GUI.fr_Main();
				Pata.MdiParent = this;
				Pata.Show();
			} else {
				Pata.BringToFront();
			}
		}

		/// <summary>
		/// Permet d'ouvrir la fenetre pour gérer les photos
		/// </summary>
		void MenuClick_Poto(Object sender, EventArgs e) {
			if (Poto == null || Poto.IsDisposed) {
				Poto = new PhoenixPics.GUI.fr_Main();
				Poto.MdiParent = this;
				Poto.Show();
			} else {
				Poto.BringToFront();
			}
		}

		/// <summary>
		/// Permet d'ouvrir la fenetre pour créer les prescriptions
		/// </summary>
		void MenuClick_Pega(Object sender, EventArgs e) {
			if (Pega == null || Pega.IsDisposed) {
				Pega = new PhoenixPrescription.GUI.fr_Main();
				Pega.MdiParent = this;
				Pega.Show();
			} else {
				Pega.BringToFront();
			}
		}

		/// <summary>
		/// Permet d'ouvrir la fenetre pour gérer les liquidités
		/// </summary>
		void MenuClick_Paga(Object sender, EventArgs e) {
			if (Paga == null || Paga.IsDisposed) {
				Paga = new PhoenixMoney.GUI.fr_Main();
				Paga.MdiParent = this;
				Paga.Show();
			} else {
				Paga.BringToFront();
			}
		}

		/// <summary>
		/// Permet d'ouvrir la fenetre pour voir les statistiques
		/// </summary>
		void MenuClick_Stata(Object sender, EventArgs e) {
			if (Stata == null || Stata.IsDisposed) {
				Stata = new PhoenixStatistics.GUI.fr_Main();
				Stata.MdiParent = this;
                // The statistics window gets the StatManager whose figures were computed at
                // startup.
                Stata.StatManager = this.StatManager;
				Stata.Show();
			} else {
				Stata.BringToFront();
			}
		}
		
		#region Propriétés
		
		/// <summary>
		/// Replacing the set only reaches child windows opened afterwards; an agenda already open
		/// keeps the reference it was given.
		/// </summary>
		public PhoenixDLL.Class.MeetingSet MeetingSet {
			get { return this.vMeetingSet; }
			set { this.vMeetingSet = value; }
		}
		
		public PhoenixStatistics.Class.StatManager StatManager {
			get { return this.vStatManager; }
			set { this.vStatManager = value; }
		}
		#endregion
		
	}
}
