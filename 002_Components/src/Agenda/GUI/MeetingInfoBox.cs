/*
 * A user control that stacks two centered labels in a two-row table and replaces their placeholder
 * texts with a meeting's start and end when MeetingInfo is set.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Components.Agenda.GUI
{
	public class MeetingInfoBox : UserControl
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlp_General;
		private Panel pan_Starting;
		private Label lbl_Starting;
		private Panel pan_Ending;
		private Label lbl_Ending;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
			this.pan_Starting = new System.Windows.Forms.Panel();
			this.lbl_Starting = new System.Windows.Forms.Label();
			this.pan_Ending = new System.Windows.Forms.Panel();
			this.lbl_Ending = new System.Windows.Forms.Label();
			this.tlp_General.SuspendLayout();
			this.pan_Starting.SuspendLayout();
			this.pan_Ending.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlp_General
			// 
			this.tlp_General.ColumnCount = 1;
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.Controls.Add(this.pan_Starting, 0, 0);
			this.tlp_General.Controls.Add(this.pan_Ending, 0, 1);
			this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_General.Location = new System.Drawing.Point(0, 0);
			this.tlp_General.Name = "tlp_General";
			this.tlp_General.RowCount = 2;
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_General.Size = new System.Drawing.Size(202, 150);
			this.tlp_General.TabIndex = 0;
			// 
			// pan_Starting
			// 
			this.pan_Starting.Controls.Add(this.lbl_Starting);
			this.pan_Starting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_Starting.Location = new System.Drawing.Point(3, 3);
			this.pan_Starting.Name = "pan_Starting";
			this.pan_Starting.Size = new System.Drawing.Size(196, 69);
			this.pan_Starting.TabIndex = 0;
			// 
			// lbl_Starting
			// 
			this.lbl_Starting.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbl_Starting.AutoSize = true;
			this.lbl_Starting.Location = new System.Drawing.Point(56, 28);
			this.lbl_Starting.Name = "lbl_Starting";
			this.lbl_Starting.Size = new System.Drawing.Size(84, 13);
			this.lbl_Starting.TabIndex = 0;
			this.lbl_Starting.Text = "Starting Meeting";
			// 
			// pan_Ending
			// 
			this.pan_Ending.Controls.Add(this.lbl_Ending);
			this.pan_Ending.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pan_Ending.Location = new System.Drawing.Point(3, 78);
			this.pan_Ending.Name = "pan_Ending";
			this.pan_Ending.Size = new System.Drawing.Size(196, 69);
			this.pan_Ending.TabIndex = 1;
			// 
			// lbl_Ending
			// 
			this.lbl_Ending.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbl_Ending.AutoSize = true;
			this.lbl_Ending.Location = new System.Drawing.Point(58, 28);
			this.lbl_Ending.Name = "lbl_Ending";
			this.lbl_Ending.Size = new System.Drawing.Size(81, 13);
			this.lbl_Ending.TabIndex = 0;
			this.lbl_Ending.Text = "Ending Meeting";
			// 
			// MeetingInfoBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlp_General);
			this.Name = "MeetingInfoBox";
			this.Size = new System.Drawing.Size(202, 150);
			this.tlp_General.ResumeLayout(false);
			this.pan_Starting.ResumeLayout(false);
			this.pan_Starting.PerformLayout();
			this.pan_Ending.ResumeLayout(false);
			this.pan_Ending.PerformLayout();
			this.ResumeLayout(false);

		}

		public MeetingInfoBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Write-only and hidden from the designer; a null value throws on the first line, and
		/// Start and End print through their own ToString.
		/// </summary>
		[Browsable(false)]
		public MeetingInfo MeetingInfo
		{
			set
			{
				lbl_Starting.Text = "Start: " + value.Start.ToString();
				lbl_Ending.Text = "End: " + value.End.ToString();
			}
		}
	}
}
