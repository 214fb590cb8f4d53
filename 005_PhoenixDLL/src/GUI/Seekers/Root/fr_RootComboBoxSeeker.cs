/*
 * Base combo-box picker dialog. On load, the list is filled by the overridable
 * PerformFillComboBox, and the Close, Add and Select buttons call virtual hooks that subclasses
 * extend. vDialogResult remembers whether an add happened, so closing after an add reports OK to
 * the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PhoenixDLL.GUI.Seekers.Root
{
    public partial class fr_RootComboBoxSeeker : Form
    {

        /// <summary>
        /// PerformCancel returns this value. It starts as Cancel and becomes OK once PerformAdd
        /// runs.
        /// </summary>
        protected DialogResult vDialogResult = DialogResult.Cancel;

        public fr_RootComboBoxSeeker()
        {
            InitializeComponent();
        }

        void Click_Cancel(object sender, EventArgs e)
        {
            PerformCancel();
        }

        void Click_Add(object sender, EventArgs e)
        {
            PerformAdd();
        }

        void Click_Select(object sender, EventArgs e)
        {
            // With an empty list, the user gets a message here and PerformSelect is never called.
            if (cb_Reput.Items.Count < 1)
                MessageBox.Show("Il n'y a aucun élément à sélectionner!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                PerformSelect();
        }

        void Event_FrameLoad(object sender, EventArgs e)
        {
            PerformLoad();
        }


        /// <summary>
        /// Fermeture de la fenêtre
        /// </summary>
        protected virtual void PerformCancel()
        {
            DialogResult = vDialogResult;
            Close();
        }


        protected virtual void PerformAdd()
        {
            vDialogResult = DialogResult.OK;
            PerformFillComboBox();
        }


        protected virtual void PerformSelect()
        {
            DialogResult = DialogResult.OK;
            Close();
        }


        void PerformLoad()
        {
            PerformFillComboBox();
        }


        protected virtual void PerformFillComboBox()
        {
        }
    }
}
