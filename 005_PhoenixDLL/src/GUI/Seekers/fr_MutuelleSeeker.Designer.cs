using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using Utils.DataBase;

namespace PhoenixDLL.GUI.Seekers
{
    partial class fr_MutuelleSeeker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        MutuelleManager vMutuelleManager = new MutuelleManager();
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);




        public fr_MutuelleSeeker()
        {
            InitializeComponent();

            this.Text = "Gestion des mutuelles";
        }


        protected override void PerformAdd()
        {
            fr_MutuelleManager frame = new fr_MutuelleManager();
            frame.Use = Use.Add;
            frame.Manager = vMutuelleManager;
            frame.ShowDialog();

            base.PerformAdd();
        }


        protected override void PerformSelect()
        {
            DataRowView rowSelected = (DataRowView)this.cb_Reput.SelectedItem;
            vMutuelleManager = new MutuelleManager();
            vMutuelleManager.ID = (int)rowSelected["id_Honoraire"];
            vMutuelleManager.Type = (String)rowSelected["Type"];

            base.PerformSelect();
        }

    
        protected override void PerformFillComboBox()
        {
            SqlManager.PrepareProcedure("SELECT_AllHonoraire");
            DataSet ds = new DataSet();

            SqlManager.ExecuteSqlProcedure(ref ds);
            this.cb_Reput.DataSource = ds.Tables[0];
            this.cb_Reput.DisplayMember = "Type";
        }

        public MutuelleManager SelectedItem
        {
            get { return vMutuelleManager; }
        }


        #region Windows form designer code

     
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
