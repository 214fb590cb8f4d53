/*
 * Dialog for editing a block of text, with an optional font choice. The caller sets SelectedText
 * and SelectedFont and shows the form. The OK and Cancel handlers set DialogResult and close the
 * form. The caller then reads the text and font back.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Components.TypeEditors.GUI
{
	public partial class fr_LongTextEditor : Form
	{
		Font vFont = new Font("Times New Roman", 12);

		public fr_LongTextEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Selecting all text first makes SelectionFont apply to the whole content, not just the
		/// caret position.
		/// </summary>
		void SetFont(Font _Font)
		{
			rtb_Text.SelectAll();
			rtb_Text.SelectionFont = _Font;
			vFont = _Font;
		}

		public string SelectedText
		{
			set { rtb_Text.Text = value; }
			get { return rtb_Text.Text; }
		}

		public Font SelectedFont
		{
			set
			{
				vFont = value;
				SetFont(value);
			}
			get
			{ return vFont; }
		}

		public bool IsFontSelectable
		{
			set {btn_Font.Visible = value;}
			get {return btn_Font.Visible;}
		}

		private void Click_SelectFont(object sender, EventArgs e)
		{
		  DialogResult l_DialogResult = fd_FontDialog.ShowDialog();
		  // A cancelled font dialog leaves the current font unchanged.
		  if(l_DialogResult != DialogResult.OK)
		    return;
		  SetFont(fd_FontDialog.Font);
		}

		private void Click_OK(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void Click_Cancel(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
