/*
 * Base editing dialog: clicking OK goes to the virtual ProcessOK, which subclasses override to act
 * on the Use mode kept in vUse. That mode defaults to Modify.
 */
using System;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Managers.Root
{
    public partial class fr_RootManager : Form
    {
        protected Use vUse = Use.Modify;




        public fr_RootManager()
        {
            InitializeComponent();
        }

        void Click_OK(object sender, EventArgs e)
        {
            ProcessOK();
        }


        /// <summary>
        /// The default only shows a message. It does not set DialogResult or close the form.
        /// </summary>
        protected virtual void ProcessOK()
        {
            MessageBox.Show("You pressed on OK", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public Use Use
        {
            get { return vUse; }
            set { vUse = value; }
        }
    }
}
