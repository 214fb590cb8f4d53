/*
 * Shows an agenda window that switches one panel between a month view and a day view by docking
 * one control and moving the other far outside the visible area. Colours and fonts come from the
 * shared options instance and are copied into both views at startup and again after the options
 * dialog closes with OK. Clicking a day in the month view hands its date and meeting list to the
 * day view. Requests to add or modify a meeting in the day view open an editing dialog on the
 * month view's list, then give the day view that list again on OK.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Collections.Generic;
using System.Windows.Forms;
using Components.Agenda.GUI;
using Utils.Log;
using PhoenixDLL.Class;
using PhoenixDLL.GUI.Seekers;
using PhoenixDLL.GUI;
using Components.Agenda.Management;

namespace PhoenixAgenda.GUI
{
	/// <summary>
	/// Classe principale du programme.
	/// Gère l'affichage des vues des Agendas.
	/// </summary>
	public class fr_Main : Form
	{
		protected Log log = Log.GetInstance();
		protected Options options = Options.GetInstance();
		/// <summary>
		/// Used to look up a meeting by id when a modification is requested; replaced through the
		/// MeetingSet property.
		/// </summary>
		protected MeetingSet vMeetingSet = new MeetingSet();
		
		const string vApplicName = "Phoenix - Cala";
		
		#region Composants
		private MonthAgenda ma_Month;
		private DayAgenda da_Day;
		private ToolStrip ts_Menu;
		private ToolStripButton tb_Month;
		private System.ComponentModel.IContainer components=null;
		private Panel panel_General;
		private ToolStripDropDownButton tsMenu_Fichier;
		private ToolStripMenuItem tsMenu_Select;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tsMenu_Options;
		private ToolStripMenuItem tsMenu_Apropos;
		
		/// <summary>
		/// Copies every display option into the two views; only the day view is explicitly
		/// refreshed here.
		/// </summary>
		protected void DrawComponents()
		{
			ma_Month.DaysBackColor = options.DaysBackColor;
			ma_Month.DaysBorderColor = options.DaysBorderColor;
			ma_Month.DaysTextColor = options.DaysTextColor;
			ma_Month.DaysTextFont = options.DaysTextFont;
			ma_Month.DaysNonInMonthColor = options.DaysNonInMonthColor;
			
			ma_Month.HeaderTextFont = options.HeaderTextFont;
			ma_Month.HeaderTextColor = options.HeaderTextColor;
			ma_Month.HeaderBackColor = options.HeaderBackColor;
			ma_Month.HeaderDayBackColor = options.HeaderDayBackColor;
			ma_Month.HeaderDayTextFont = options.HeaderDayTextFont;
			ma_Month.HeaderDayTextColor = options.HeaderDayTextColor;
			
			ma_Month.TodayBackColor = options.TodayBackColor;
			
			da_Day.FirstMeetingFadeColor = options.FirstMeetingFadeColor;
			da_Day.SecondMeetingFadeColor = options.SecondMeetingFadeColor;
			da_Day.MeetingTextColor = options.MeetingTextColor;
			da_Day.MeetingTextFont = options.MeetingTextFont;
			da_Day.NonMeetingBackColor = options.NonMeetingBackColor;
			
			da_Day.RefreshComponent();
		}
		#endregion
		
		public fr_Main()
		{
			InitializeComponent();			
			
			// Overrides the date set in InitializeComponent so the month view opens on the current
			// month.
			this.ma_Month.DateToDisplay = DateTime.Today;
			
			this.DrawComponents();
			
			this.ShowMonth();
			this.Text = vApplicName;
		}
		
		protected void ShowMonth()
		{
			this.tb_Month.Visible = false;
			
			this.da_Day.Dock = DockStyle.None;
			// The day view is undocked first, because a docked control's position is set by
			// layout, then moved to (15000,15000) so it stays in the panel but out of sight.
			this.da_Day.Location = new Point(15000,15000);
			
			this.ma_Month.Location = new Point(0,0);
			this.ma_Month.Dock = DockStyle.Fill;
			this.ma_Month.Focus();
			// Resetting the title drops the date suffix that ShowDay appends to the current Text.
			this.Text = vApplicName;
		}
		
		protected void ShowDay()
		{
			this.tb_Month.Visible = true;
			
			this.ma_Month.Dock = DockStyle.None;
			this.ma_Month.Location = new Point(15000,15000);
			
			this.da_Day.Location = new Point(0,0);
			this.da_Day.Dock = DockStyle.Fill;
			// Appends to whatever title is present, e.g. "Phoenix - Cala" becomes "Phoenix - Cala
			// (20/09/2007)", with the date format set by the current culture.
			this.Text = this.Text + " ("+ da_Day.DateToDisplay.ToShortDateString() +")";
		}
		
		
		private void Click_MonthVisible(object sender, EventArgs e)
		{
			this.ShowMonth();
		}
		
		private void Click_Options(object sender, EventArgs e)
		{
			fr_Options fr = new fr_Options();
			DialogResult dr = fr.ShowDialog();
			if(dr == DialogResult.OK)
			{
				DrawComponents();
				da_Day.RefreshComponent();
				// Calls the form's own OnPaint with a Graphics taken from the day view, clipped to
				// the day view's location and size.
				using (Graphics g = da_Day.CreateGraphics())
					this.OnPaint(new PaintEventArgs(g, new Rectangle(da_Day.Location, da_Day.Size)));
			}			
		
		}
		
		private void Click_About(object sender, EventArgs e)
		{
			fr_About fr = new fr_About();
			fr.ShowDialog();
		}

		private void Click_SelectMeetings(object sender, EventArgs e)
		{
			fr_PatientSeeker fr = new fr_PatientSeeker();
			fr.Text = "Recherche du patient...";
			DialogResult dr = fr.ShowDialog();
			// A cancelled search ends here without opening the viewer.
			if(dr != DialogResult.OK) return;
			
			fr_MeetingsViewer frMeetingsViewer = new fr_MeetingsViewer();
			frMeetingsViewer.PatientManager = fr.SelectedItem;
			frMeetingsViewer.ShowDialog();
		}
		
		private void MonthAgenda_ClickedOnDay(object sender, DayEventArgs e)
		{
			da_Day.DateToDisplay = e.Date;
			
			// The day view receives the month view's list, so both views show the same meetings.
			da_Day.MeetingList = ma_Month.MeetingList;
						
			this.ShowDay();
		}
		
		/// <summary>
		/// Gestion de la demande des informations pour l'ajout d'un rendez-vous.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Event_MeetingAsked(object sender, MeetingEventArgs e)
		{
			fr_AddMeeting fr = new fr_AddMeeting();
			fr.MeetingInfo = e.MeetingInfo;
			
			// The dialog works on the month view's list; on OK the day view is given that list
			// again so the new meeting appears.
			fr.MeetingSet.MeetingList = ma_Month.MeetingList;
			
			DialogResult dr = fr.ShowDialog();
			
			if(dr == DialogResult.OK)
				da_Day.MeetingList = ma_Month.MeetingList;
		}
		
		/// <summary>
		/// Gestion de la demande de modification d'un rendez-vous.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Event_MeetingModificationAsked(object sender, MeetingModificationEventArgs e)
		{
			fr_AddMeeting fr = new fr_AddMeeting();
			fr.IsUpdate = true;
			
			ResultMeetingRow meeting = vMeetingSet.Seek(e.IDMeeting);
			// When Seek finds no meeting for the id, no dialog opens and nothing changes.
			if(meeting.IsResult)
			{
				fr.IdPatient = meeting.Result.IDPatient;
				fr.Title = meeting.Result.Title;
				fr.Message = meeting.Result.Message;
				fr.MeetingInfo = e.MeetingInfo;
				
				fr.MeetingSet.MeetingList = ma_Month.MeetingList;
			
				DialogResult dr = fr.ShowDialog();
				
				if(dr == DialogResult.OK)
					da_Day.MeetingList = ma_Month.MeetingList;
			}
		}
		
		public MeetingSet MeetingSet
		{
			get{ return vMeetingSet;}
			// The month view takes the new list at once; the day view only receives it on the next
			// day click.
			set{ vMeetingSet = value;
				ma_Month.MeetingList = vMeetingSet.MeetingList;}
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Creates the toolbar, menu and both agenda controls and connects their events; the month
		/// date and window title set here are replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Main));
			this.ts_Menu = new System.Windows.Forms.ToolStrip();
			this.tb_Month = new System.Windows.Forms.ToolStripButton();
			this.tsMenu_Fichier = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsMenu_Select = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMenu_Apropos = new System.Windows.Forms.ToolStripMenuItem();
			this.panel_General = new System.Windows.Forms.Panel();
			this.ma_Month = new Components.Agenda.GUI.MonthAgenda();
			this.da_Day = new Components.Agenda.GUI.DayAgenda();
			this.ts_Menu.SuspendLayout();
			this.panel_General.SuspendLayout();
			this.SuspendLayout();
			// 
			// ts_Menu
			// 
			this.ts_Menu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.ts_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tb_Month,
									this.tsMenu_Fichier});
			this.ts_Menu.Location = new System.Drawing.Point(0, 0);
			this.ts_Menu.Name = "ts_Menu";
			this.ts_Menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.ts_Menu.Size = new System.Drawing.Size(642, 25);
			this.ts_Menu.TabIndex = 3;
			this.ts_Menu.Text = "Menu";
			// 
			// tb_Month
			// 
			this.tb_Month.Image = ((System.Drawing.Image)(resources.GetObject("tb_Month.Image")));
			this.tb_Month.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tb_Month.Name = "tb_Month";
			this.tb_Month.Size = new System.Drawing.Size(76, 22);
			this.tb_Month.Text = "Calendrier";
			this.tb_Month.ToolTipText = "Retour au mois";
			this.tb_Month.Click += new System.EventHandler(this.Click_MonthVisible);
			// 
			// tsMenu_Fichier
			// 
			this.tsMenu_Fichier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsMenu_Fichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsMenu_Select,
									this.toolStripSeparator1,
									this.tsMenu_Options,
									this.tsMenu_Apropos});
			this.tsMenu_Fichier.Image = ((System.Drawing.Image)(resources.GetObject("tsMenu_Fichier.Image")));
			this.tsMenu_Fichier.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsMenu_Fichier.Name = "tsMenu_Fichier";
			this.tsMenu_Fichier.Size = new System.Drawing.Size(46, 22);
			this.tsMenu_Fichier.Text = "&Menu";
			// 
			// tsMenu_Select
			// 
			this.tsMenu_Select.Name = "tsMenu_Select";
			this.tsMenu_Select.Size = new System.Drawing.Size(283, 22);
			this.tsMenu_Select.Text = "&Selection des rendez-vous d\'un patient...";
			this.tsMenu_Select.Click += new System.EventHandler(this.Click_SelectMeetings);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(280, 6);
			// 
			// tsMenu_Options
			// 
			this.tsMenu_Options.Name = "tsMenu_Options";
			this.tsMenu_Options.Size = new System.Drawing.Size(283, 22);
			this.tsMenu_Options.Text = "&Options...";
			this.tsMenu_Options.Click += new System.EventHandler(this.Click_Options);
			// 
			// tsMenu_Apropos
			// 
			this.tsMenu_Apropos.Name = "tsMenu_Apropos";
			this.tsMenu_Apropos.Size = new System.Drawing.Size(283, 22);
			this.tsMenu_Apropos.Text = "&A propos...";
			this.tsMenu_Apropos.Click += new System.EventHandler(this.Click_About);
			// 
			// panel_General
			// 
			this.panel_General.Controls.Add(this.ma_Month);
			this.panel_General.Controls.Add(this.da_Day);
			this.panel_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_General.Location = new System.Drawing.Point(0, 25);
			this.panel_General.Name = "panel_General";
			this.panel_General.Size = new System.Drawing.Size(642, 432);
			this.panel_General.TabIndex = 4;
			// 
			// ma_Month
			// 
			this.ma_Month.DateToDisplay = new System.DateTime(2007, 9, 20, 19, 52, 26, 421);
			this.ma_Month.DaysBackColor = System.Drawing.Color.White;
			this.ma_Month.DaysBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.ma_Month.DaysNonInMonthColor = System.Drawing.Color.Gainsboro;
			this.ma_Month.DaysTextColor = System.Drawing.Color.Black;
			this.ma_Month.DaysTextFont = new System.Drawing.Font("Times New Roman", 12F);
			this.ma_Month.HeaderBackColor = System.Drawing.Color.White;
			this.ma_Month.HeaderDayBackColor = System.Drawing.Color.White;
			this.ma_Month.HeaderDayTextColor = System.Drawing.Color.Black;
			this.ma_Month.HeaderDayTextFont = new System.Drawing.Font("Times New Roman", 12F);
			this.ma_Month.HeaderTextColor = System.Drawing.Color.Black;
			this.ma_Month.HeaderTextFont = new System.Drawing.Font("Times New Roman", 12F);
			this.ma_Month.Language = "français";
			this.ma_Month.LanguageFile = null;
			this.ma_Month.Location = new System.Drawing.Point(3, 3);
			this.ma_Month.Margin = new System.Windows.Forms.Padding(0);
			this.ma_Month.MeetingList = null;
			this.ma_Month.MinimumSize = new System.Drawing.Size(590, 408);
			this.ma_Month.Name = "ma_Month";
			this.ma_Month.Size = new System.Drawing.Size(590, 408);
			this.ma_Month.TabIndex = 1;
			this.ma_Month.TodayBackColor = System.Drawing.Color.LightCoral;
			this.ma_Month.ClickedOnDay += new Components.Agenda.GUI.ClickedOnDayHandler(this.MonthAgenda_ClickedOnDay);
			// 
			// da_Day
			// 
			this.da_Day.AutoScroll = true;
			this.da_Day.DateToDisplay = new System.DateTime(0L);
			this.da_Day.FirstMeetingFadeColor = System.Drawing.Color.Silver;
			this.da_Day.Location = new System.Drawing.Point(523, 20);
			this.da_Day.Margin = new System.Windows.Forms.Padding(0);
			this.da_Day.MeetingTextColor = System.Drawing.Color.Black;
			this.da_Day.MeetingTextFont = new System.Drawing.Font("Times New Roman", 12F);
			this.da_Day.MinimumSize = new System.Drawing.Size(284, 433);
			this.da_Day.Name = "da_Day";
			this.da_Day.NonMeetingBackColor = System.Drawing.Color.White;
			this.da_Day.SecondMeetingFadeColor = System.Drawing.Color.PeachPuff;
			this.da_Day.Size = new System.Drawing.Size(336, 433);
			this.da_Day.TabIndex = 2;
			this.da_Day.MeetingModificationAsked += new Components.Agenda.GUI.MeetingModificationAskedHandler(this.Event_MeetingModificationAsked);
			this.da_Day.MeetingAsked += new Components.Agenda.GUI.MeetingAskedHandler(this.Event_MeetingAsked);
			// 
			// fr_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(642, 457);
			this.Controls.Add(this.panel_General);
			this.Controls.Add(this.ts_Menu);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fr_Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Phoenix - Agenda";
			this.ts_Menu.ResumeLayout(false);
			this.ts_Menu.PerformLayout();
			this.panel_General.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
