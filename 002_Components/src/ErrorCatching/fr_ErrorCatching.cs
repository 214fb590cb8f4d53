namespace Components.ErrorCatching
{
	#region Using...
	using System;
	using System.Net.Mail;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Utils.Misc;
	#endregion

	/// <summary>
	/// Forme d'affichage et d'envoi des erreurs.
	/// </summary>
	public class fr_ErrorCatching : System.Windows.Forms.Form
	{
		#region Variables...
		protected Exception vException; // Objet exception levé par la fonction catch.
		protected TypeFrame vTypeFrame; // Type de la form: erreur ou information générique.
		protected string vMessage = ""; // Message d'erreur ou d'information à envoyer au développeur.
		protected int vSMTPPort; // Port du serveur SMTP.
		protected string vSMTPServeur = ""; // Adresse FQN du serveur SMTP.
		protected string vSMTPPassword = ""; // Mot de passe de connexion au serveur SMTP.

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tlp_General;
		private System.Windows.Forms.Button btn_Send;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.TextBox tb_Error;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbl_rmq;
		#endregion

		#region Constructeurs...
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public fr_ErrorCatching()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			// Clears the designer placeholder so the bold header line stays empty unless Remark is
			// set.
			lbl_rmq.Text = "";
		}
		#endregion

		#region Evenements...
		#region Load...
		/// <summary>
		/// Evenement de chargement de la forme. Charge les composants de la forme en fonction du
		/// type de la forme spécifiée pendant la construction.
		/// </summary>
		/// <param name="sender">Sender de l'évenement.</param>
		/// <param name="e">EventArgs de l'évenement.</param>
		private void Event_FrameLoad(object sender, System.EventArgs e)
		{
			// This runs on Load, so TypeFrame must be set before the form is shown. Any other
			// value keeps the designer texts and the read-only box.
			switch (vTypeFrame)
			{
				case TypeFrame.ErrorReporter:
					tb_Error.ReadOnly = true;
					btn_Send.Text = "Envoyer";
					btn_Cancel.Text = "Annuler";
					break;
				case TypeFrame.InformationAdder:
					// The user types a note here. The exception text is already held in vMessage,
					// so clearing the box loses nothing.
					tb_Error.Text = "";
					tb_Error.ReadOnly = false;
					btn_Cancel.Text = "Non";
					btn_Send.Text = "Oui";
					break;
				default:
					break;
			}
		}
		#endregion

		#region Click...
		/// <summary>
		/// CLick dur le buttons Send/Yes. En fonction du type de la forme, l'envent 
		/// affichera un messageBox ou enverra l'erreur.
		/// </summary>
		/// <param name="sender">Sender de l'évenement.</param>
		/// <param name="e">EventArgs de l'évenement.</param>
		private void Click_Send(object sender, System.EventArgs e)
		{
			// Error mode does not mail by itself. It opens a second instance in note mode with the
			// same exception, and closes only after that dialog returns.
			if (vTypeFrame == TypeFrame.ErrorReporter)
			{
				fr_ErrorCatching form = new fr_ErrorCatching();
				form.ExceptionToDisplay = this.vException;
				form.Remark = "Voulez-vous ajouter un message à destination du développeur?";
				// TypeFrame is protected, so only code inside this class can switch a form to note
				// mode.
				form.TypeFrame = TypeFrame.InformationAdder;
				form.SMTPServer = vSMTPServeur;
				form.SMTPPort = vSMTPPort;
				form.SMTPPassword = vSMTPPassword;
				form.ShowDialog();

				this.Close();
			}
			else
			{
				// An empty note leaves vMessage as built from the exception. Otherwise the note is
				// appended to vMessage, the box shows the whole text, and the box becomes
				// read-only.
				if (tb_Error.Text != "")
				{
					tb_Error.Text = vMessage += "\r\n\r\nAjout utilisateur:\r\n==========\r\n" + tb_Error.Text;
					tb_Error.ReadOnly = true;
				}

				Mailer mailer = new Mailer("error.reports@mail.example", vSMTPPassword, vSMTPPort, vSMTPServeur);
                // A false return is shown to the user with SendingError. The form closes whether
                // or not the mail went out.
                if(!mailer.SendMail("error.reports@mail.example", "Error Reporting", vMessage))
                    MessageBox.Show("Erreur d'envoi de mail:\r\n" + mailer.SendingError, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);

				this.Close();
			}
		}

		/// <summary>
		/// Click sur le bouton Cancel/No. En fonction du type de la forme, enverra le record
		/// d'erreur ou fermera purement et simplement la forme.
		/// </summary>
		/// <param name="sender">Sender de l'évenement.</param>
		/// <param name="e">EventArgs de l'évenement.</param>
		private void Click_Cancel(object sender, System.EventArgs e)
		{
			// In note mode, No still mails the report, just without a note. In error mode this
			// button only closes the form.
			if (vTypeFrame == TypeFrame.InformationAdder)
			{
				Mailer mailer = new Mailer("error.reports@mail.example", vSMTPPassword, vSMTPPort, vSMTPServeur);
                if(!mailer.SendMail("error.reports@mail.example", "Error Reporting", vMessage))
                    MessageBox.Show("Erreur d'envoi de mail:\r\n" + mailer.SendingError, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			this.Close();
		}
		#endregion
		#endregion

		#region Propriétés...
		/// <summary>
		/// Type de la forme d'erreur. Peut être une forme d'erreur catchée ou
		/// un rapport d'utilisateur.
		/// </summary>
		protected TypeFrame TypeFrame
		{
			get { return this.vTypeFrame; }
			set { vTypeFrame = value; }
		}

		/// <summary>
		/// Exception à afficher.
		/// </summary>
		public Exception ExceptionToDisplay
		{
			// Set-only. The value must be non-null with a non-null TargetSite, or this throws a
			// NullReferenceException. An exception that was created but never thrown has no
			// TargetSite.
			set
			{
				vException = value;
				// vMessage and the box get the same text. The note is appended to it later.
				this.vMessage = tb_Error.Text = "Application ou objet cause de l'erreur:\r\n==========\r\n"
					+ vException.Source + " (" + vException.TargetSite.Name + ")"
					+ "\r\n\r\nMessage d'erreur:\r\n==========\r\n" + vException.Message
					+ "\r\n\r\nStack trace:\r\n==========\r\n" + vException.StackTrace;
			}
		}

		/// <summary>
		/// Message allant apparaitre en caractères gras sur la première zone de texte.
		/// </summary>
		public string Remark
		{
			// Set-only. The constructor blanks the label, so it stays empty unless this is set.
			set { lbl_rmq.Text = value; }
		}

		/// <summary>
		/// Serveur SMTP d'envoi des messages d'erreur.
		/// </summary>
		public string SMTPServer
		{
			get { return vSMTPServeur; }
			set { vSMTPServeur = value; }
		}

		/// <summary>
		/// Port sur lequel "communiquer" avec le serveur.
		/// </summary>
		public int SMTPPort
		{
			get { return vSMTPPort; }
			set { vSMTPPort = value; }
		}

		/// <summary>
		/// Mot de passe de connexion au compte SMTP pour l'envoi des messages
		/// d'erreur.
		/// </summary>
		public string SMTPPassword
		{
			get { return vSMTPPassword; }
			set { vSMTPPassword = value; }
		}

		/// <summary>
		/// Dit si on autorise ou pas l'envoi de mail.
		/// </summary>
		public bool IsMailable
		{
			// This only enables the Send/Yes button. In note mode, Cancel/No still sends the mail.
			get { return this.btn_Send.Enabled; }
			set { btn_Send.Enabled = value; }
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_ErrorCatching));
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Send = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tb_Error = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_rmq = new System.Windows.Forms.Label();
            this.tlp_General.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.btn_Send, 1, 2);
            this.tlp_General.Controls.Add(this.btn_Cancel, 0, 2);
            this.tlp_General.Controls.Add(this.tb_Error, 0, 1);
            this.tlp_General.Controls.Add(this.panel1, 0, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 3;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_General.Size = new System.Drawing.Size(567, 417);
            this.tlp_General.TabIndex = 0;
            // 
            // btn_Send
            // 
            this.btn_Send.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Send.Location = new System.Drawing.Point(286, 388);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(278, 26);
            this.btn_Send.TabIndex = 0;
            this.btn_Send.Text = "Envoyer";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new System.EventHandler(this.Click_Send);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancel.Location = new System.Drawing.Point(3, 388);
            this.btn_Cancel.Name = "tbn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(277, 26);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Annuler";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.Click_Cancel);
            // 
            // tb_Error
            // 
            this.tlp_General.SetColumnSpan(this.tb_Error, 2);
            this.tb_Error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Error.Location = new System.Drawing.Point(3, 33);
            this.tb_Error.Multiline = true;
            this.tb_Error.Name = "tb_Error";
            this.tb_Error.ReadOnly = true;
            this.tb_Error.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_Error.Size = new System.Drawing.Size(561, 349);
            this.tb_Error.TabIndex = 2;
            // 
            // panel1
            // 
            this.tlp_General.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.lbl_rmq);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 30);
            this.panel1.TabIndex = 3;
            // 
            // lbl_rmq
            // 
            this.lbl_rmq.AutoSize = true;
            this.lbl_rmq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbl_rmq.Location = new System.Drawing.Point(17, 9);
            this.lbl_rmq.Name = "lbl_rmq";
            this.lbl_rmq.Size = new System.Drawing.Size(47, 13);
            this.lbl_rmq.TabIndex = 0;
            this.lbl_rmq.Text = "lbl_rmq";
            // 
            // fr_ErrorCatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 417);
            this.Controls.Add(this.tlp_General);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "fr_ErrorCatching";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Erreur";
            this.Load += new System.EventHandler(this.Event_FrameLoad);
            this.tlp_General.ResumeLayout(false);
            this.tlp_General.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
