/*
 * Combo-box picker for reputations, built on fr_RootComboBoxSeeker. PerformFillComboBox loads
 * every row from the SELECT_AllReputation procedure into cb_Reput. PerformSelect turns the chosen
 * row into a ReputationManager, which SelectedItem exposes. PerformAdd opens fr_ReputationManager
 * in Add mode and then reloads the list so the new entry appears.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.Class.Interface;
using Utils.DataBase;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.GUI.Seekers.Root;


namespace PhoenixDLL.GUI.Seekers
{
    public class fr_ReputationSeeker : fr_RootComboBoxSeeker
    {
        private ReputationManager vReputationManager = new ReputationManager();
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        private IContainer components = null;

        #region "Fonctions"

        public fr_ReputationSeeker()
        {
            InitializeComponent();
            this.Text = "Gestion des réputations...";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override void PerformAdd()
        {
            fr_ReputationManager frManager = new fr_ReputationManager();
            frManager.Use = Use.Add;
            // The dialog gets the seeker's current manager, so it starts from either a blank
            // object or the last selected reputation.
            frManager.Manager = vReputationManager;
            frManager.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            frManager.Dispose();
            SqlManager.PrepareProcedure("SELECT_AllReputation");
            DataSet Result = new DataSet();
            SqlManager.ExecuteSqlProcedure(ref Result);
            // This reload repeats the steps of PerformFillComboBox and replaces the list, so an
            // added reputation is listed.
            cb_Reput.DataSource = Result.Tables[0];
            cb_Reput.DisplayMember = "Label";
            base.PerformAdd();
        }

        protected override void PerformSelect()
        {
            // Items are DataRowView because the data source is a DataTable. An item must be
            // selected, since a null row fails on the first column read.
            DataRowView Row = (DataRowView)cb_Reput.SelectedItem;
            // A fresh object is built here, so a manager handed out earlier by SelectedItem keeps
            // its old values.
            vReputationManager = new ReputationManager();
            vReputationManager.ID = (int)Row["id_Reputation"];
            vReputationManager.Label = (string)Row["Label"];
            base.PerformSelect();
        }

        protected override void PerformFillComboBox()
        {
            SqlManager.PrepareProcedure("SELECT_AllReputation");
            DataSet Result = new DataSet();
            SqlManager.ExecuteSqlProcedure(ref Result);
            cb_Reput.DataSource = Result.Tables[0];
            cb_Reput.DisplayMember = "Label";
            base.PerformFillComboBox();
        }
        

        #endregion

        #region Propriétées
        /// <summary>
        /// Before any selection, this returns the blank manager created with the form.
        /// </summary>
        public ReputationManager SelectedItem
        {
            get { return vReputationManager; }
        } 
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
