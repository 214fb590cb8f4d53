/*
 * Dialog that adds, updates or removes one agenda meeting for a patient. The caller fills it
 * through setters: MeetingInfo gives the time span shown in lbl_HourStart, MeetingSet the set
 * every write goes to, IdPatient starts a background lookup by identifier, and IsUpdate switches
 * the buttons between add and update/delete. Typing in the name boxes starts a lookup by name
 * instead. th_Filler holds the single lookup thread, and a new lookup aborts one still running.
 * The add/update and delete handlers build a MeetingRow, write it to the set using the path from
 * Options, set DialogResult to OK and close; any other close leaves Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using Components.Agenda.Frame;
using Components.Agenda.Management;
using Components.Agenda.GUI;
using PhoenixAgenda.GUI;
using PhoenixDLL.Class;

namespace PhoenixAgenda.GUI
{
    /// <summary>
    /// The add meeting window
    /// </summary>
    public class fr_AddMeeting : Form
    {
		private Thread th_Filler;/** The database thread */
		/// <summary>
		/// Gates Event_TextChanged; while it is false, typing in the name boxes starts no lookup.
		/// </summary>
		private bool IsTextChanged = true;
		protected MeetingInfo vMeetingInfo;/** The meeting informations */
		/// <summary>
		/// Row filled by add mode and exposed through AddedMeetingRow; update and delete build
		/// fresh rows instead.
		/// </summary>
		private MeetingRow vMeetingRow;/** The meeting row of the added meeting */
		private bool vIsUpdate = false;/** Is set to true when entering an existing informations */
		/// <summary>
		/// Starts as a new set; once the MeetingSet setter replaces it, adds, updates and removes
		/// go to the caller's set.
		/// </summary>
		private MeetingSet vMeetingSet = new MeetingSet();/** The modified meeting set, might to be the same as the main meeting set */
        /// <summary>
        /// Stored by IdPatient and read only by Click_RemoveMeeting to fill the row it removes.
        /// </summary>
        private int vIDPatient = 0;/** The current selected patient identifier */
        #region "Fields of form fr_AddMeeting"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlp_General;
        private System.Windows.Forms.GroupBox gb_Message;
        private System.Windows.Forms.GroupBox gb_SeekPatient;
        private System.Windows.Forms.TextBox tb_Message;
        private System.Windows.Forms.TableLayoutPanel tlp_Patient;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.Label lbl_Prenom;
        /// <summary>
        /// These four controls are public, so code handed this form from outside the class can
        /// reach them.
        /// </summary>
        public System.Windows.Forms.DataGridView dgv_Patient;
        public System.Windows.Forms.TextBox tb_Nom;
        public System.Windows.Forms.TextBox tb_Prenom;
        public System.Windows.Forms.ToolStripProgressBar tsPB_ProgressBar;
        private StatusStrip ss_Status;
        private System.Windows.Forms.TableLayoutPanel tlp_Title;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label lbl_HourStart;
        private System.Windows.Forms.Panel panel_HourStart;
        private System.Windows.Forms.TextBox tb_Titre;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btn_StartHour;
        private System.Windows.Forms.Button btn_EndHour;
        #endregion
        /// <summary>
        /// The constructor
        /// </summary>
		public fr_AddMeeting()
		{
			InitializeComponent();
			// Every close that does not pass through a successful add, update or delete reports
			// Cancel.
			this.DialogResult = DialogResult.Cancel;
			// A thread's name can be set only once, so the name is given only when the thread has
			// none.
			if (Thread.CurrentThread.Name == null)
				Thread.CurrentThread.Name = "Gui Thread";
			// Left empty until the MeetingInfo setter writes the span.
			lbl_HourStart.Text = "";
		}
		/// <summary>
		/// Set the meeting informations and update controls
		/// </summary>
		/// <value>The meeting informations</value>
		public MeetingInfo MeetingInfo
		{
			set 
			{
				// Zero-pads hours and minutes by hand; a start of 9:05 and an end of 10:30 give
				// "de 09h05 à 10h30". The value must not be null, since its Start is read at once.
				vMeetingInfo = value;
				string hour = vMeetingInfo.Start.Hour.ToString();
				if (vMeetingInfo.Start.Hour < 10)
					hour = "0"+hour;
				string minute = vMeetingInfo.Start.Minute.ToString();
				if (vMeetingInfo.Start.Minute < 10)
					minute = "0"+minute;
				this.lbl_HourStart.Text = "de "+hour+"h"+minute;
				hour = vMeetingInfo.End.Hour.ToString();
				if (vMeetingInfo.End.Hour < 10)
					hour = "0"+hour;
				minute = vMeetingInfo.End.Minute.ToString();
				if (vMeetingInfo.End.Minute < 10)
					minute = "0"+minute;
				this.lbl_HourStart.Text = this.lbl_HourStart.Text+" à "+hour+"h"+minute;
			}
			get { return this.vMeetingInfo; }
		}
		/// <summary>
		/// Get the meeting row of the added element 
		/// </summary>
		/// <value>The added meeting row</value>
		public MeetingRow AddedMeetingRow
		{
			// Only meaningful after an add-mode click closed the dialog with OK.
			get { return this.vMeetingRow; }
		}
		/// <summary>
		/// Set a new reference to the meeting included on this window
		/// </summary>
		/// <value>A meeting set</value>
		public MeetingSet MeetingSet 
		{
			set 
			{
				vMeetingSet = value;
			}
			get { return vMeetingSet; }
		}
		/// <summary>
		/// Set the patient identifier: It fills the dgv_Patient depending on this variable
		/// Call the ProcessOnID from a new thread
		/// </summary>
		/// <value>The specific patient identifier</value>
        public int IdPatient
        {
            set 
			{ 
				this.vIDPatient = value;
				// The lookup hands its rows to the grid through Invoke, which needs the grid's
				// window handle; the setter runs before the dialog shows, so it is made here.
				IntPtr gridHandle = dgv_Patient.Handle;
				tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
            	// In both branches a ThreadHandle bound to this form runs ProcessOnID on a new
            	// thread. A lookup still alive is aborted first, so only one thread fills the grid
            	// at a time.
            	if (th_Filler != null && !th_Filler.IsAlive)
            	{
            		ThreadHandle thread = new ThreadHandle(value,this);
            		th_Filler = new Thread(thread.ProcessOnID);
            		th_Filler.Name = "Data Base Thread";
            		th_Filler.Start();
            	}
            	else 
            	{
            		if (th_Filler != null)
            			th_Filler.Abort();
            		ThreadHandle thread = new ThreadHandle(value,this);
            		th_Filler = new Thread(thread.ProcessOnID);
            		th_Filler.Name = "Data Base Thread";
            		th_Filler.Start();
            	}
			}
        }
		/// <summary>
		/// Set the title text
		/// </summary>
		/// <value>The title text</value>
		public string Title
		{
			set
			{
				this.tb_Titre.Text = value;
			}
		}
		/// <summary>
		/// Set the message text
		/// </summary>
		/// <value>The message text</value>
		public string Message
		{
			set
			{
				this.tb_Message.Text = value;
			}
		}
		/// <summary>
		/// It allow to set is a metting is modified and not added
		/// It makes possible the update mode
		/// </summary>
		/// <value>A boolean which represent the update state</value>
		public bool IsUpdate
		{
			set
			{
				vIsUpdate = value;
				
				// Reads back through the getter, so it acts on the value just stored.
				if (IsUpdate)
				{
					this.tb_Nom.ReadOnly = true;
					this.tb_Prenom.ReadOnly = true;
					this.dgv_Patient.ReadOnly = true;
					// Update mode locks the patient and turns the second button into an enabled
					// delete button.
					this.btn_Add.Text = "Mettre à jour";
					this.btn_Cancel.Enabled = true;
					this.btn_Cancel.Text = "Supprimer";
				}
				else
				{
					this.tb_Nom.ReadOnly = false;
					this.tb_Prenom.ReadOnly = false;
					this.dgv_Patient.ReadOnly = false;
					this.btn_Add.Text = "Ajouter";
					// In add mode there is no meeting to delete, so that button stays disabled.
					this.btn_Cancel.Enabled = false;
				}
			}
			get {return vIsUpdate;}
		}
		
		
		#region "Const events"
		/// <summary>
		/// Event called when the window need to add/update a metting
		/// Return if there is trouble in the added informations
		/// </summary>
		/// <param name="sender">The object which trigger this event</param>
		/// <param name="e">Some event information</param>
		private void Click_AddMeeting(object sender, EventArgs e)
		{
			// Add mode
			if (IsUpdate == false)
			{
				bool valid = true;
				string error = "";
				// Add mode needs the grid to hold exactly one patient, so the search must narrow
				// down to one; both zero and several rows fail. Every failed check appends its
				// line, so one box lists all problems.
				if (dgv_Patient.Rows.Count != 1)
				{
					error += "Veuillez choisir un patient pour le rendez-vous.\n";
					valid = false;
				}
				if (tb_Titre.Text=="")
				{
					error += "Veuillez donner un titre au rendez-vous.\n";
					valid = false;
				}
				if (valid == true)
				{
					// The set's path is taken from the shared Options before each write.
					vMeetingSet.Path = Options.GetInstance().Path;
					vMeetingRow.EndDate = vMeetingInfo.End;
					vMeetingRow.StartDate = vMeetingInfo.Start;
					// Reads the selected row, so that lone row must also be selected. The
					// ID_Patient and Honoraire cells must hold int values, or the casts throw.
					vMeetingRow.IDPatient = (int)(dgv_Patient.SelectedRows[0].Cells["ID_Patient"].Value);
					vMeetingRow.Message = tb_Message.Text;
					vMeetingRow.Title = tb_Titre.Text;
					vMeetingRow.Honoraire = (int)(dgv_Patient.SelectedRows[0].Cells["Honoraire"].Value);
					this.vMeetingSet.Add(vMeetingRow);
					// OK tells the caller a row was added and can be read from AddedMeetingRow.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				else 
					MessageBox.Show(error,"Attention",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			else
			// Update mode
			{
				bool valid = true;
				string error = "";
				
				if (tb_Titre.Text=="")
				{
					error += "Veuillez donner un titre au rendez-vous.\n";
					valid = false;
				}
				if (valid == true)
				{
					// Update writes a new row that carries the existing meeting's identifier, so
					// Modify targets that meeting with the new hours, title and message.
					MeetingRow row = new MeetingRow();
					if (dgv_Patient.SelectedRows.Count > 0)
					{
						row.IDPatient = (int)(dgv_Patient.SelectedRows[0].Cells["ID_Patient"].Value);
						vMeetingSet.Path = Options.GetInstance().Path;
						row.EndDate = vMeetingInfo.End;
						row.StartDate = vMeetingInfo.Start;
						row.Message = tb_Message.Text;
						row.Title = tb_Titre.Text;
						row.IDMeeting = vMeetingInfo.Identifiant;
						this.vMeetingSet.Modify(row);
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
					else
					{
						// With no patient selected, nothing is written and the dialog stays open;
						// the name boxes are unlocked so a search can pick a patient.
						this.tb_Nom.ReadOnly = false;
						this.tb_Prenom.ReadOnly = false;
					}
				}
				else 
					MessageBox.Show(error,"Attention",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// Event called when the user want to remove a meeting 
		/// It display a dialog message before removing the meeting
		/// </summary>
		/// <param name="sender">The object which trigger this event</param>
		/// <param name="e">Some event information	</param>
		private void Click_RemoveMeeting(object sender, EventArgs e)
		{
			// Removal runs only after the user confirms; answering No leaves the dialog open and
			// unchanged.
			DialogResult res = MessageBox.Show("Voulez-vous supprimer ce rendez-vous?", "Attention",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if (res == DialogResult.Yes)
			{
				// Removal goes through the set given to MeetingSet, so the meeting leaves the views'
				// list too. The row carries only the meeting and patient identifiers.
				vMeetingSet.Path = Options.GetInstance().Path;
				MeetingRow row = new MeetingRow();
				row.IDMeeting = vMeetingInfo.Identifiant;
				row.IDPatient = vIDPatient;
				vMeetingSet.Remove(row);
				this.DialogResult = DialogResult.OK;
				Close();
			}
		}
		/// <summary>
		/// Event called when user want to modify the StartDate
		/// Return if the dates are badly choosed
		/// </summary>
		/// <param name="sender">The object which trigger this event</param>
		/// <param name="e">Some event information</param>
		private void Click_StartHour(object sender, EventArgs e)
		{
			// The selector opens preset to the current start.
			fr_HourSelector hour = new fr_HourSelector();
			hour.SelectedHour = vMeetingInfo.Start;
			DialogResult result = hour.ShowDialog();
			// Only hour and minute are compared, on the fixed date 1/1/1, so the day parts of both
			// values do not matter. A chosen 14:30 against an end of 14:00 is rejected with a
			// message and nothing changes; equal times pass.
			DateTime start = new DateTime(1,1,1,hour.SelectedHour.Hour,hour.SelectedHour.Minute,0);
			DateTime end = new DateTime(1,1,1,this.vMeetingInfo.End.Hour,this.vMeetingInfo.End.Minute,0);
			if (start > end)
			{
				MessageBox.Show("Veuillez selectionner une heure de début antérieure à l'heure de fin","Attention",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			if (result == DialogResult.OK)
			{
				// The new start is kept only when the selector closed with OK, and the label is
				// rebuilt with the selector's HourToText.
				vMeetingInfo.Start = hour.SelectedHour;
				this.lbl_HourStart.Text = "De "+hour.HourToText(vMeetingInfo.Start)+" à "+hour.HourToText(vMeetingInfo.End);
			}
		}
		/// <summary>
		/// Event called when user want to modify the EndDate
		/// Return if the dates are badly choosed
		/// </summary>
		/// <param name="sender">The object which trigger this event</param>
		/// <param name="e">Some event information</param>
		private void Click_EndHour(object sender, EventArgs e)
		{
			fr_HourSelector hour = new fr_HourSelector();
			hour.SelectedHour = vMeetingInfo.End;
			DialogResult result = hour.ShowDialog();
			
			// Mirror of Click_StartHour for the end. An end of 09:00 against a start of 09:15 is
			// rejected and leaves the meeting unchanged.
			DateTime end = new DateTime(1,1,1,hour.SelectedHour.Hour,hour.SelectedHour.Minute,0);
			DateTime start = new DateTime(1,1,1,this.vMeetingInfo.Start.Hour,this.vMeetingInfo.Start.Minute,0);
			if (end < start)
			{
				MessageBox.Show("Veuillez selectionner une heure de début antérieure à l'heure de fin","Attention",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			if (result == DialogResult.OK)
			{
				vMeetingInfo.End = hour.SelectedHour;
				this.lbl_HourStart.Text = "De "+hour.HourToText(vMeetingInfo.Start)+" à "+hour.HourToText(vMeetingInfo.End);
			}
		}
		/// <summary>
		/// Event called when the user change the the nom or the prenom field
		/// The text is changed if "IsTextChanged" is equal to true
		/// If a thread is already running it will abort
		/// </summary>
		/// <param name="sender">The object which trigger this event</param>
		/// <param name="e">Some event information</param>
		private void Event_TextChanged(object sender, EventArgs e)
		{
			// Fires for each change in either box and passes the text of both boxes. A lookup
			// still running is aborted, so only the lookup for the latest text finishes.
			if (IsTextChanged)
			{
				tsPB_ProgressBar.Style = ProgressBarStyle.Marquee;
				if (th_Filler != null && !th_Filler.IsAlive)
            	{
            		ThreadHandle thread = new ThreadHandle(this.tb_Nom.Text,this.tb_Prenom.Text,this);
            		th_Filler = new Thread(thread.ProcessOnName);
            		th_Filler.Name = "DataBase Thread";
            		th_Filler.Start();
            	}
            	else 
            	{
            		if (th_Filler != null)
            			th_Filler.Abort();
            		ThreadHandle thread = new ThreadHandle(this.tb_Nom.Text,this.tb_Prenom.Text,this);
            		th_Filler = new Thread(thread.ProcessOnName);
            		th_Filler.Name = "DataBase Thread";
            		th_Filler.Start();
            	}
			}
		}
		/// <summary>
		/// Event called when the window need to closed
		/// It might abort a thread if the thread is still alive
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Event_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A lookup still running is aborted so no background thread keeps working on the
			// closing form.
			if (th_Filler != null)
				if (th_Filler.IsAlive)
		    		th_Filler.Abort();
		}
		/// <summary>
		/// Event called when the user double click on the dgv
		/// </summary>
		/// <param name="sender">The object which trigger this event</param>
		/// <param name="e">Some event information</param>
		private void Dgv_DoubleClick(System.Object sender,System.EventArgs e)
		{
			try
			{
				// These two assignments each raise Event_TextChanged, so the name lookup restarts
				// with the chosen patient's names.
				this.tb_Nom.Text = (string)dgv_Patient.SelectedRows[0].Cells["Nom"].Value;
				this.tb_Prenom.Text = (string)dgv_Patient.SelectedRows[0].Cells["Prenom"].Value;
				string title = tb_Prenom.Text+" "+ tb_Nom.Text;
				// Titles under 50 characters use the full name: "Jean" and "Dupont" give "Jean
				// Dupont". Otherwise the first name shrinks to its initial ("J. Dupont") when the
				// last name plus three still fits. If it does not fit, both names become
				// upper-case initials ("J. D.").
				if (title.Length < 50)
					tb_Titre.Text = title;
				else
				{
					if ((tb_Nom.Text.Length+3) < 50)
						tb_Titre.Text = tb_Prenom.Text[0].ToString()+". "+tb_Nom.Text;
					else
						tb_Titre.Text = tb_Prenom.Text[0].ToString().ToUpper()+". "+tb_Nom.Text[0].ToString().ToUpper()+".";
						
				}
			}
			catch (ArgumentOutOfRangeException) {}
			catch (Exception ex)
			{
				// A double-click with no selected row throws ArgumentOutOfRangeException at
				// SelectedRows[0], which is ignored above. Other errors, such as a cell that is
				// not a string or an empty first name reaching Text[0], are shown here.
				MessageBox.Show(ex.Message,"Erreur",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion "Const events"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the Form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_AddMeeting));
        	this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
        	this.gb_Message = new System.Windows.Forms.GroupBox();
        	this.tb_Message = new System.Windows.Forms.TextBox();
        	this.tlp_Title = new System.Windows.Forms.TableLayoutPanel();
        	this.tb_Titre = new System.Windows.Forms.TextBox();
        	this.btn_Add = new System.Windows.Forms.Button();
        	this.btn_Cancel = new System.Windows.Forms.Button();
        	this.panel_HourStart = new System.Windows.Forms.Panel();
        	this.lbl_HourStart = new System.Windows.Forms.Label();
        	this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        	this.btn_StartHour = new System.Windows.Forms.Button();
        	this.btn_EndHour = new System.Windows.Forms.Button();
        	this.gb_SeekPatient = new System.Windows.Forms.GroupBox();
        	this.tlp_Patient = new System.Windows.Forms.TableLayoutPanel();
        	this.tb_Nom = new System.Windows.Forms.TextBox();
        	this.tb_Prenom = new System.Windows.Forms.TextBox();
        	this.lbl_Nom = new System.Windows.Forms.Label();
        	this.lbl_Prenom = new System.Windows.Forms.Label();
        	this.dgv_Patient = new System.Windows.Forms.DataGridView();
        	this.ss_Status = new System.Windows.Forms.StatusStrip();
        	this.tsPB_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
        	this.tlp_General.SuspendLayout();
        	this.gb_Message.SuspendLayout();
        	this.tlp_Title.SuspendLayout();
        	this.panel_HourStart.SuspendLayout();
        	this.tableLayoutPanel1.SuspendLayout();
        	this.gb_SeekPatient.SuspendLayout();
        	this.tlp_Patient.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgv_Patient)).BeginInit();
        	this.ss_Status.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// tlp_General
        	// 
        	this.tlp_General.ColumnCount = 2;
        	this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.87281F));
        	this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.12719F));
        	this.tlp_General.Controls.Add(this.gb_Message, 1, 1);
        	this.tlp_General.Controls.Add(this.tlp_Title, 1, 0);
        	this.tlp_General.Controls.Add(this.gb_SeekPatient, 0, 0);
        	this.tlp_General.Controls.Add(this.dgv_Patient, 0, 1);
        	this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlp_General.Location = new System.Drawing.Point(0, 0);
        	this.tlp_General.Name = "tlp_General";
        	this.tlp_General.RowCount = 2;
        	this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.15084F));
        	this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.84916F));
        	this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        	this.tlp_General.Size = new System.Drawing.Size(912, 716);
        	this.tlp_General.TabIndex = 0;
        	// 
        	// gb_Message
        	// 
        	this.gb_Message.Controls.Add(this.tb_Message);
        	this.gb_Message.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.gb_Message.Location = new System.Drawing.Point(394, 90);
        	this.gb_Message.Name = "gb_Message";
        	this.gb_Message.Size = new System.Drawing.Size(515, 623);
        	this.gb_Message.TabIndex = 3;
        	this.gb_Message.TabStop = false;
        	this.gb_Message.Text = "Message";
        	// 
        	// tb_Message
        	// 
        	this.tb_Message.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tb_Message.Location = new System.Drawing.Point(3, 16);
        	this.tb_Message.Multiline = true;
        	this.tb_Message.Name = "tb_Message";
        	this.tb_Message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        	this.tb_Message.Size = new System.Drawing.Size(509, 604);
        	this.tb_Message.TabIndex = 0;
        	// 
        	// tlp_Title
        	// 
        	this.tlp_Title.ColumnCount = 2;
        	this.tlp_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tlp_Title.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tlp_Title.Controls.Add(this.tb_Titre, 0, 0);
        	this.tlp_Title.Controls.Add(this.btn_Add, 0, 2);
        	this.tlp_Title.Controls.Add(this.btn_Cancel, 1, 2);
        	this.tlp_Title.Controls.Add(this.panel_HourStart, 0, 1);
        	this.tlp_Title.Controls.Add(this.tableLayoutPanel1, 1, 1);
        	this.tlp_Title.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlp_Title.Location = new System.Drawing.Point(391, 0);
        	this.tlp_Title.Margin = new System.Windows.Forms.Padding(0);
        	this.tlp_Title.Name = "tlp_Title";
        	this.tlp_Title.RowCount = 3;
        	this.tlp_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        	this.tlp_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        	this.tlp_Title.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        	this.tlp_Title.Size = new System.Drawing.Size(521, 87);
        	this.tlp_Title.TabIndex = 4;
        	// 
        	// tb_Titre
        	// 
        	this.tlp_Title.SetColumnSpan(this.tb_Titre, 2);
        	this.tb_Titre.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tb_Titre.Location = new System.Drawing.Point(3, 3);
        	this.tb_Titre.MaxLength = 25;
        	this.tb_Titre.Name = "tb_Titre";
        	this.tb_Titre.Size = new System.Drawing.Size(515, 20);
        	this.tb_Titre.TabIndex = 7;
        	this.tb_Titre.Text = "Titre";
        	// 
        	// btn_Add
        	// 
        	this.btn_Add.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.btn_Add.Location = new System.Drawing.Point(3, 61);
        	this.btn_Add.Name = "btn_Add";
        	this.btn_Add.Size = new System.Drawing.Size(254, 23);
        	this.btn_Add.TabIndex = 1;
        	this.btn_Add.Text = "Ajouter";
        	this.btn_Add.UseVisualStyleBackColor = true;
        	this.btn_Add.Click += new System.EventHandler(this.Click_AddMeeting);
        	// 
        	// btn_Cancel
        	// 
        	this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.btn_Cancel.Enabled = false;
        	this.btn_Cancel.Location = new System.Drawing.Point(263, 61);
        	this.btn_Cancel.Name = "btn_Cancel";
        	this.btn_Cancel.Size = new System.Drawing.Size(255, 23);
        	this.btn_Cancel.TabIndex = 2;
        	this.btn_Cancel.Text = "Supprimer";
        	this.btn_Cancel.UseVisualStyleBackColor = true;
        	this.btn_Cancel.Click += new System.EventHandler(this.Click_RemoveMeeting);
        	// 
        	// panel_HourStart
        	// 
        	this.panel_HourStart.Controls.Add(this.lbl_HourStart);
        	this.panel_HourStart.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.panel_HourStart.Location = new System.Drawing.Point(0, 29);
        	this.panel_HourStart.Margin = new System.Windows.Forms.Padding(0);
        	this.panel_HourStart.Name = "panel_HourStart";
        	this.panel_HourStart.Size = new System.Drawing.Size(260, 29);
        	this.panel_HourStart.TabIndex = 5;
        	// 
        	// lbl_HourStart
        	// 
        	this.lbl_HourStart.AutoSize = true;
        	this.lbl_HourStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lbl_HourStart.Location = new System.Drawing.Point(52, 4);
        	this.lbl_HourStart.Name = "lbl_HourStart";
        	this.lbl_HourStart.Size = new System.Drawing.Size(157, 20);
        	this.lbl_HourStart.TabIndex = 3;
        	this.lbl_HourStart.Text = "De 00h00 à 00h00";
        	// 
        	// tableLayoutPanel1
        	// 
        	this.tableLayoutPanel1.ColumnCount = 2;
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tableLayoutPanel1.Controls.Add(this.btn_StartHour, 0, 0);
        	this.tableLayoutPanel1.Controls.Add(this.btn_EndHour, 1, 0);
        	this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tableLayoutPanel1.Location = new System.Drawing.Point(260, 29);
        	this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        	this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        	this.tableLayoutPanel1.RowCount = 1;
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
        	this.tableLayoutPanel1.Size = new System.Drawing.Size(261, 29);
        	this.tableLayoutPanel1.TabIndex = 8;
        	// 
        	// btn_StartHour
        	// 
        	this.btn_StartHour.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.btn_StartHour.Location = new System.Drawing.Point(3, 3);
        	this.btn_StartHour.Name = "btn_StartHour";
        	this.btn_StartHour.Size = new System.Drawing.Size(124, 23);
        	this.btn_StartHour.TabIndex = 7;
        	this.btn_StartHour.Text = "Modifier \"de\"";
        	this.btn_StartHour.UseVisualStyleBackColor = true;
        	this.btn_StartHour.Click += new System.EventHandler(this.Click_StartHour);
        	// 
        	// btn_EndHour
        	// 
        	this.btn_EndHour.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.btn_EndHour.Location = new System.Drawing.Point(133, 3);
        	this.btn_EndHour.Name = "btn_EndHour";
        	this.btn_EndHour.Size = new System.Drawing.Size(125, 23);
        	this.btn_EndHour.TabIndex = 8;
        	this.btn_EndHour.Text = "Modifier \"à\"";
        	this.btn_EndHour.UseVisualStyleBackColor = true;
        	this.btn_EndHour.Click += new System.EventHandler(this.Click_EndHour);
        	// 
        	// gb_SeekPatient
        	// 
        	this.gb_SeekPatient.Controls.Add(this.tlp_Patient);
        	this.gb_SeekPatient.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.gb_SeekPatient.Location = new System.Drawing.Point(3, 3);
        	this.gb_SeekPatient.Name = "gb_SeekPatient";
        	this.gb_SeekPatient.Size = new System.Drawing.Size(385, 81);
        	this.gb_SeekPatient.TabIndex = 0;
        	this.gb_SeekPatient.TabStop = false;
        	this.gb_SeekPatient.Text = "Patient";
        	// 
        	// tlp_Patient
        	// 
        	this.tlp_Patient.ColumnCount = 2;
        	this.tlp_Patient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.72032F));
        	this.tlp_Patient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 86.27969F));
        	this.tlp_Patient.Controls.Add(this.tb_Nom, 1, 0);
        	this.tlp_Patient.Controls.Add(this.tb_Prenom, 1, 1);
        	this.tlp_Patient.Controls.Add(this.lbl_Nom, 0, 0);
        	this.tlp_Patient.Controls.Add(this.lbl_Prenom, 0, 1);
        	this.tlp_Patient.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tlp_Patient.Location = new System.Drawing.Point(3, 16);
        	this.tlp_Patient.Margin = new System.Windows.Forms.Padding(0);
        	this.tlp_Patient.Name = "tlp_Patient";
        	this.tlp_Patient.RowCount = 2;
        	this.tlp_Patient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tlp_Patient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.tlp_Patient.Size = new System.Drawing.Size(379, 62);
        	this.tlp_Patient.TabIndex = 0;
        	// 
        	// tb_Nom
        	// 
        	this.tb_Nom.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tb_Nom.Location = new System.Drawing.Point(55, 3);
        	this.tb_Nom.Name = "tb_Nom";
        	this.tb_Nom.Size = new System.Drawing.Size(321, 20);
        	this.tb_Nom.TabIndex = 0;
        	this.tb_Nom.TextChanged += new System.EventHandler(this.Event_TextChanged);
        	// 
        	// tb_Prenom
        	// 
        	this.tb_Prenom.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tb_Prenom.Location = new System.Drawing.Point(55, 34);
        	this.tb_Prenom.Name = "tb_Prenom";
        	this.tb_Prenom.Size = new System.Drawing.Size(321, 20);
        	this.tb_Prenom.TabIndex = 1;
        	this.tb_Prenom.TextChanged += new System.EventHandler(this.Event_TextChanged);
        	// 
        	// lbl_Nom
        	// 
        	this.lbl_Nom.AutoSize = true;
        	this.lbl_Nom.Location = new System.Drawing.Point(3, 0);
        	this.lbl_Nom.Name = "lbl_Nom";
        	this.lbl_Nom.Size = new System.Drawing.Size(32, 13);
        	this.lbl_Nom.TabIndex = 2;
        	this.lbl_Nom.Text = "Nom:";
        	// 
        	// lbl_Prenom
        	// 
        	this.lbl_Prenom.AutoSize = true;
        	this.lbl_Prenom.Location = new System.Drawing.Point(3, 31);
        	this.lbl_Prenom.Name = "lbl_Prenom";
        	this.lbl_Prenom.Size = new System.Drawing.Size(46, 13);
        	this.lbl_Prenom.TabIndex = 3;
        	this.lbl_Prenom.Text = "Prénom:";
        	// 
        	// dgv_Patient
        	// 
        	this.dgv_Patient.AllowUserToAddRows = false;
        	this.dgv_Patient.AllowUserToDeleteRows = false;
        	this.dgv_Patient.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        	this.dgv_Patient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        	this.dgv_Patient.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.dgv_Patient.Location = new System.Drawing.Point(3, 90);
        	this.dgv_Patient.MultiSelect = false;
        	this.dgv_Patient.Name = "dgv_Patient";
        	this.dgv_Patient.ReadOnly = true;
        	this.dgv_Patient.RowHeadersVisible = false;
        	this.dgv_Patient.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        	this.dgv_Patient.Size = new System.Drawing.Size(385, 623);
        	this.dgv_Patient.TabIndex = 1;
        	this.dgv_Patient.DoubleClick += new System.EventHandler(this.Dgv_DoubleClick);
        	// 
        	// ss_Status
        	// 
        	this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsPB_ProgressBar});
        	this.ss_Status.Location = new System.Drawing.Point(0, 716);
        	this.ss_Status.Name = "ss_Status";
        	this.ss_Status.Size = new System.Drawing.Size(912, 22);
        	this.ss_Status.TabIndex = 1;
        	this.ss_Status.Text = "statusStrip1";
        	// 
        	// tsPB_ProgressBar
        	// 
        	this.tsPB_ProgressBar.Name = "tsPB_ProgressBar";
        	this.tsPB_ProgressBar.Size = new System.Drawing.Size(100, 16);
        	// 
        	// fr_AddMeeting
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.ClientSize = new System.Drawing.Size(912, 738);
        	this.Controls.Add(this.tlp_General);
        	this.Controls.Add(this.ss_Status);
        	this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        	this.Name = "fr_AddMeeting";
        	this.ShowInTaskbar = false;
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	this.Text = "Ajout de renez-vous";
        	this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Event_FormClosing);
        	this.tlp_General.ResumeLayout(false);
        	this.gb_Message.ResumeLayout(false);
        	this.gb_Message.PerformLayout();
        	this.tlp_Title.ResumeLayout(false);
        	this.tlp_Title.PerformLayout();
        	this.panel_HourStart.ResumeLayout(false);
        	this.panel_HourStart.PerformLayout();
        	this.tableLayoutPanel1.ResumeLayout(false);
        	this.gb_SeekPatient.ResumeLayout(false);
        	this.tlp_Patient.ResumeLayout(false);
        	this.tlp_Patient.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.dgv_Patient)).EndInit();
        	this.ss_Status.ResumeLayout(false);
        	this.ss_Status.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
    }
}
