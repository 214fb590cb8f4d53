using System;
using System.ComponentModel;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.GUI.Managers.Root;
using Utils.DataBase;
using Utils.Log;

namespace PhoenixDLL.GUI.Managers
{
    public partial class fr_PrescriptionManager : fr_RootManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private PrescriptionManager vPrescriptionManager = new PrescriptionManager();
		private System.ComponentModel.IContainer components = null;

        public fr_PrescriptionManager()
        {
            InitializeComponent();
        }


        protected override void ProcessOK()
        {
            try
            {
                switch (base.Use)
                {
                    case Use.Add: vPrescriptionManager.Add();
                        DialogResult = DialogResult.OK;
                        break;
                    case Use.Modify: vPrescriptionManager.Update();
                        DialogResult = DialogResult.OK;
                        break;
                    case Use.Delete:
                        DialogResult result = MessageBox.Show("Etes-vous sur de vouloir supprimer cette prescription?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.Yes)
                        {
                            vPrescriptionManager.Delete();
                            DialogResult = DialogResult.OK;
                        }
                        else
                            DialogResult = DialogResult.Cancel;
                        break;
                }
            }


            
            catch(Exception err)
            {
                MessageBox.Show("Une erreur est survenue (" + err.Message + ")", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Log.Instance.Write(err.Message, "fr_PrescriptionManagerProcessOK()", LogType.Erreur); 
            }
            finally
            {
                this.Close();
            }
        }

        public PrescriptionManager Manager
        {
            get
            {
                return vPrescriptionManager;
            }

            set
            {
                vPrescriptionManager = value;
                base.pg_PropertyGrid.SelectedObject = vPrescriptionManager;
            }
        }

        #region Windows Form Designer generated code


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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
