/*
 * User control that places a title label and a text box side by side in two equal columns; Title
 * and Text read and write those two child controls directly.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Components.Misc
{
    public class TitledTextBox: UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlp_General;
        private Label lbl_Title;
        private TextBox tb_Contenu;

        public TitledTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Description and Category list this property under Options in the designer's property
        /// grid.
        /// </summary>
        [Description("Initialise le titre de la TitlesTextBox")]
        [Category("Options")]
        public string Title
        {
            get
            {
                return lbl_Title.Text;
            }
            set
            {
                lbl_Title.Text = value;
            }
        }

        /// <summary>
        /// This Text hides the inherited UserControl.Text, so code holding a Control or UserControl
        /// reference reads and sets the control's own text, not the box content.
        /// </summary>
        [Description("Initialise le texte de la TitledTextBox")]
        [Category("Options")]
        public string Text
        {
            get
            {
                return tb_Contenu.Text;
            }
            set
            {
                tb_Contenu.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.tb_Contenu = new System.Windows.Forms.TextBox();
            this.tlp_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_General
            // 
            this.tlp_General.ColumnCount = 2;
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Controls.Add(this.lbl_Title, 0, 0);
            this.tlp_General.Controls.Add(this.tb_Contenu, 1, 0);
            this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_General.Location = new System.Drawing.Point(0, 0);
            this.tlp_General.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_General.Name = "tlp_General";
            this.tlp_General.RowCount = 1;
            this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_General.Size = new System.Drawing.Size(365, 26);
            this.tlp_General.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Title.Location = new System.Drawing.Point(3, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(176, 26);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "Titre";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_Contenu
            // 
            this.tb_Contenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Contenu.Location = new System.Drawing.Point(185, 3);
            this.tb_Contenu.Name = "tb_Contenu";
            this.tb_Contenu.Size = new System.Drawing.Size(177, 20);
            this.tb_Contenu.TabIndex = 1;
            // 
            // TitledTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_General);
            this.MinimumSize = new System.Drawing.Size(0, 26);
            this.Name = "TitledTextBox";
            this.Size = new System.Drawing.Size(365, 26);
            this.tlp_General.ResumeLayout(false);
            this.tlp_General.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
