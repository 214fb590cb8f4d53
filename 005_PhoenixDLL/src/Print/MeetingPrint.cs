/*
 * Prints a patient's meeting list, with ProcessPrint running once for each page event. The first
 * page carries the date on the right, a bold heading addressed to the patient, and a gray rule.
 * Then numbered meeting lines are drawn until the next one would not fit, and HasMorePages asks
 * for another page. MeetingSet and PatientManager have to be assigned before printing starts.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.Misc;
using PhoenixDLL.Print.Root;

namespace PhoenixDLL.Print
{
	public class MeetingPrint : RootPrint
	{
		private MeetingSet vMeetingSet = new MeetingSet();
		/// <summary>
		/// Ensures the header is drawn only on the first page of a job.
		/// </summary>
		private bool vIsFirstPage = true;
		private PatientManager vPatientManager = new PatientManager();

		/// <summary>
		/// Index carries over between page events, so each new page resumes at the first meeting
		/// not yet printed; it goes back to 0 once the list is printed.
		/// </summary>
		private int Index = 0;
		public MeetingPrint()
		{
		}

		#region VARIABLE_MANIPULATION

		protected override void ProcessPrint(PrintPageEventArgs e)
		{
			// An empty list draws nothing and requests no further pages.
			if (vMeetingSet.MeetingList.Count < 1)
				return;

			Font _tempFont = new Font("Times New Roman", 12);
			try
			{
				#region IS_FIRST_PAGE

				PointF _upLeftPoint;
				if (vIsFirstPage)
				{
					string Sexe = "madame ";
					// Only Sex.Homme gives "monsieur"; every other value gives "madame".
					if(PatientManager.Sex == Sex.Homme)
						Sexe = "monsieur ";

					string head = "Rendez-vous de "+Sexe+" ";

					_upLeftPoint = new PointF(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top);

					string date = TextManager.FirstUpper(System.DateTime.Today.ToLongDateString());
					SizeF _dateSize = e.Graphics.MeasureString(date, _tempFont);
					// Right-aligns the date. For example, a page width of 850, a right margin of
					// 100 and a date 200 wide put it at x = 550.
					e.Graphics.DrawString(date, _tempFont, new SolidBrush(Color.Black), new PointF(e.PageBounds.Width-(e.PageSettings.Margins.Right+_dateSize.Width), _upLeftPoint.Y));

					_upLeftPoint = new PointF(e.PageSettings.Margins.Left, _upLeftPoint.Y+_tempFont.Height*2);

					// The heading is bold, and the font is then set back to regular for the list
					// lines.
					_tempFont    = new Font(_tempFont.Name, _tempFont.SizeInPoints, FontStyle.Bold);
					e.Graphics.DrawString(head+vPatientManager.ToString(), _tempFont, new SolidBrush(Color.Black), _upLeftPoint);

					_tempFont = new Font(_tempFont.Name, _tempFont.SizeInPoints, FontStyle.Regular);

					_upLeftPoint = new PointF(e.PageSettings.Margins.Left, _upLeftPoint.Y + (2*_tempFont.Height));
					e.Graphics.DrawLine(new Pen(Color.Gray), _upLeftPoint, new PointF(_upLeftPoint.X+e.PageSettings.Margins.Right, _upLeftPoint.Y));
					vIsFirstPage = false;
				}// ENDIF

				else
				{

					_upLeftPoint = new PointF(e.PageSettings.Margins.Left, e.PageSettings.Margins.Top);
				}
				#endregion

				while (Index < vMeetingSet.Count)
				{
					// Each line sits two font heights below the previous one, and the position is
					// moved before the fit test.
					_upLeftPoint = new PointF(e.PageSettings.Margins.Left, _upLeftPoint.Y + (2 * _tempFont.Height));
					// Stops once a line plus three font heights would pass MarginBounds.Height.
					// For example, with a height of 19 and Y at 1000, 1057 is more than 1050, so a
					// new page is requested. Index is not advanced, so that meeting is printed
					// first on the next page.
					if ((_upLeftPoint.Y + (_tempFont.Height * 3)) > e.MarginBounds.Height)
					{
						e.HasMorePages = true;
						return;
					}

					// Lines are numbered from 1, and each line's text comes from the meeting's own
					// ToString.
					e.Graphics.DrawString((Index+1)+"- "+vMeetingSet[Index].ToString(), _tempFont, new SolidBrush(Color.Black), _upLeftPoint);
					Index ++;
				}// Ende_WHILE

				// The list is printed: a next job (the print after a preview) starts again.
				Index = 0;
				vIsFirstPage = true;

			}// Ende_TRY
			catch (OutOfPageException Ex)
			{
				// The page is blanked and the message is shown. Index and vIsFirstPage keep their
				// current values.
				e.Graphics.Clear(Color.White);
				MessageBox.Show(Ex.Message, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		#endregion

		#region ACCESSEURS

		public MeetingSet MeetingSet
		{
			get
			{
				return vMeetingSet;
			}
			set
			{
				vMeetingSet = value;
			}
		}

		public PatientManager PatientManager
		{
			get
			{
				return vPatientManager;
			}
			set
			{
				vPatientManager = value;
			}
		}

		#endregion
	}
}
