/*
 * ThreadDrugs runs one drug query off the UI thread for fr_DrugsSeeker. The form sets DrugName or
 * DrugsTypeManager and starts ProcessOnName or ProcessOnType on a new thread. The resulting
 * DataSet goes back through Invoke to FillDataGridView, which binds it to the form's results grid.
 * Each instance has its own OleDbSql, so the parameters added for one query stay with that
 * instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI.Managers;
using PhoenixDLL.GUI.Managers.Root;
using PhoenixDLL.GUI.Seekers.Root;
using Components.Misc;
using Utils.DataBase;
using Utils.Log;

namespace PhoenixDLL.GUI.Seekers
{
    public partial class fr_DrugsSeeker : PhoenixDLL.GUI.Seekers.Root.fr_RootSeeker
    {
    }


    class ThreadDrugs
    {
        /// <summary>
        /// Its signature matches FillDataGridView, so Control.Invoke can call it with the DataSet
        /// as its only argument.
        /// </summary>
        private delegate void UpdateGuiHandler(DataSet _ds);
        private UpdateGuiHandler UpdateGui;
        private fr_DrugsSeeker vFrame;
        DrugsTypeManager vDrugsTypeManager = new DrugsTypeManager();
        string vDrugName = "";
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        public ThreadDrugs(fr_DrugsSeeker _frame)
        {
            this.vFrame = _frame;
        }


        public void ProcessOnType()
        {
            SqlManager.PrepareProcedure("SELECT_MedicamentOnType");
            // The query filters on the ID of the type that the form set before starting the
            // thread.
            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = DrugsTypeManager.ID;

            DataSet ds = new DataSet();
            try
            {
                SqlManager.ExecuteSqlProcedure(ref ds);
                UpdateGui = FillDataGridView;
                try
                {
                    // Invoke runs FillDataGridView on the grid's UI thread. An
                    // InvalidOperationException, for example when the grid has no window handle,
                    // is logged and not rethrown.
                    vFrame.dgv_Results.Invoke(UpdateGui, ds);
                }
                catch (InvalidOperationException e)
                {
                    Log.GetInstance().Write(e.Message, "ThreadDrugs.ProcessOnType()", LogType.Erreur);
                }
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                Log.GetInstance().Write(e.Message, "fr_DrugsSeeker()", LogType.Erreur);
            }
        }


        public void ProcessOnName()
        {
            // Appending % turns the typed text into a prefix pattern, so "Asp" becomes "Asp%".
            string sqlText = vDrugName + "%";
            SqlManager.PrepareProcedure("SELECT_MedicamentOnName");
            SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar).Value = sqlText;

            DataSet ds = new DataSet();
            try
            {
                SqlManager.ExecuteSqlProcedure(ref ds);
                Log.GetInstance().Write("Nom médicament: " + sqlText, "Selection sur Nom", LogType.Information);
                UpdateGui = FillDataGridView;
                try
                {
                    vFrame.dgv_Results.Invoke(UpdateGui, ds);
                }
                catch (InvalidOperationException e)
                {
                    Log.GetInstance().Write(e.Message, "ThreadDrugs.ProcessOnName()", LogType.Erreur);
                }
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                // A database error in the name search shows a message box from this worker thread,
                // while the type search only logs it.
                MessageBox.Show(e.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// Runs on the UI thread. It hides every column, shows only Nom under the heading
        /// Médicament, lets GridColumns size the visible columns, and sets the progress bar back to
        /// Blocks. Any failure, such as a missing Nom column or a DataSet with no tables, is only
        /// logged.
        /// </summary>
        private void FillDataGridView(DataSet ds)
        {
            try
            {
                vFrame.dgv_Results.DataSource = ds.Tables[0];
                for (int i = 0; i < vFrame.dgv_Results.Columns.Count; i++)
                    vFrame.dgv_Results.Columns[i].Visible = false;
                vFrame.dgv_Results.Columns["Nom"].Visible = true;
                vFrame.dgv_Results.Columns["Nom"].HeaderText = "Médicament";
                GridColumns.FillShownColumns(vFrame.dgv_Results);
                vFrame.tsPB_ProgressBar.Style = ProgressBarStyle.Blocks;
            }
            catch (Exception e)
            {
                Log.GetInstance().Write(e.Message, "FillDataGridView", LogType.Erreur);
            }
        }

        public DrugsTypeManager DrugsTypeManager
        {
            get { return vDrugsTypeManager; }
            set { vDrugsTypeManager = value; }
        }

        public string DrugName
        {
            get { return vDrugName; }
            set { vDrugName = value; }
        }
    }
}
