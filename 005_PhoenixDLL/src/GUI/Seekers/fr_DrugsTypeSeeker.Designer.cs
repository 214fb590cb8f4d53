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
    partial class fr_DrugsTypeSeeker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        DrugsTypeManager vDrugsTypeManager = new DrugsTypeManager();
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);




        public fr_DrugsTypeSeeker()
        {
            InitializeComponent();

            this.Text = "Gestion des types de médicaments";
        }


        protected override void PerformAdd()
        {
            fr_DrugsTypeManager frame = new fr_DrugsTypeManager();
            frame.Use = Use.Add;
            frame.Manager = new DrugsTypeManager();
            frame.ShowDialog();

            base.PerformAdd();
        }


        protected override void PerformSelect()
        {
            DataRowView rowSelected = (DataRowView)this.cb_Reput.SelectedItem;
            vDrugsTypeManager = new DrugsTypeManager();
            vDrugsTypeManager.ID = (int)rowSelected["id_type"];
            vDrugsTypeManager.Type = (String)rowSelected["Type"];

            base.PerformSelect();
        }

        protected override void PerformFillComboBox()
        {
            DataSet ds = new DataSet();
            SqlManager.ExecuteSql("SELECT * FROM Type_Medicament", ref ds);
            this.cb_Reput.DataSource = ds.Tables[0];
            this.cb_Reput.DisplayMember = "Type";
            base.PerformFillComboBox();
        }

        public DrugsTypeManager SelectedItem
        {
            get { return vDrugsTypeManager; }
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
