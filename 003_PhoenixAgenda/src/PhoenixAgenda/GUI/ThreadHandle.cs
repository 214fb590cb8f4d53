namespace PhoenixAgenda.GUI
{
    #region using 
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Data.OleDb;
    using System.Threading;
    using Utils.Log;
    using Utils.DataBase;
    using Components.Misc;
    using PhoenixDLL.Class;
    #endregion

    /// <summary>
    /// Runs one patient search off the UI thread and pushes the result into the fr_AddMeeting grid
    /// through Invoke; each instance serves one search, by ID or by name.
    /// </summary>
    class ThreadHandle
    {
        #region Variables
        protected Int32 vID;
        protected string vNom;
        protected string vPrenom;
        protected DataGridView vDgv;
        protected UpdateGuiHandler UpdateGui;
        protected ToolStripProgressBar vProgressBar;
        protected fr_AddMeeting vFrame;
        
        /// <summary>
        /// Built from the database path read when the instance is created, so a later path change
        /// in the options only affects new instances.
        /// </summary>
        OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur Sans ID
        /// </summary>
        public ThreadHandle()
        { }

        /// <summary>
        /// Constructeur avec ID
        /// </summary>
        /// <param name="_ID"> Id dans la base de donnée</param>
        /// <param name="_frame">L'objet fenêtre que le ThreadHandle doit contrôler</param>
        public ThreadHandle(Int32 _ID, fr_AddMeeting _frame)
        {
            vID = _ID;
            vFrame = _frame;
            vProgressBar = _frame.tsPB_ProgressBar;
            vDgv = _frame.dgv_Patient;
        }

        /// <summary>
        /// Constructeur avec nom et prénom en paramètre
        /// </summary>
        /// <param name="_Nom"> Nom du patient</param>
        /// <param name="_Prenom"> Prénom du patient</param>
        /// <param name="_frame">L'objet fenêtre que le ThreadHandle doit contrôler</param>
        public ThreadHandle(string _Nom, string _Prenom, fr_AddMeeting _frame)
        {
            vNom = _Nom;
            vPrenom = _Prenom;
            vDgv = _frame.dgv_Patient;
            vProgressBar = _frame.tsPB_ProgressBar;
            vFrame = _frame;
        }
        #endregion

        #region Public
        /// <summary>
        /// Traite la liste des clients sachant le Nom et le Prenom de la personne recherchée.
        /// </summary>
        public void ProcessOnName()
        {
            SqlManager.PrepareProcedure("SELECT_Patient");
            // The trailing % makes this a prefix match; an empty name sends "%" and matches every
            // patient.
            SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = Nom + "%";
            SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = Prenom + "%";

            DataSet ds = new DataSet();
            try
            {
                // Runs on the worker thread; only the grid update below is marshalled to the UI
                // thread.
                SqlManager.ExecuteSqlProcedure(ref ds);
                UpdateGui = new UpdateGuiHandler(FillDataGridView);
                try
                {
                    // Invoke blocks until FillDataGridView has run on the grid's thread. It throws
                    // InvalidOperationException if the grid handle is gone, for example when the
                    // window closed during the search; that case is only logged.
                    vDgv.Invoke(UpdateGui, new object[] { ds });
                }
                catch (System.InvalidOperationException ie)
                {
                    Log.GetInstance().Write(ie.Message, "ThreadHandle.ProcessOnName()", LogType.Erreur);
                }
            }
            catch (ThreadAbortException)
            {
                //On ne fait rien dans le cas ou le threadhandle doit être libéré (décision de ne pas l'afficher
            }
            catch (OleDbException ole)
            {
                // This handler runs on the worker thread, so the message box is not owned by the
                // form.
                MessageBox.Show("Une erreur dans la base de données est survenue.\nVérifier l'emplacement de la base de données dans les options", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(ole.Message, "GUI.ThreadHandle.ProcessOnName", LogType.Erreur);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Une erreur est survenue. Veuillez redémarrer l'application", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(ex.Message, "GUI.ThreadHandle.ProcessOnName", LogType.Erreur);
            }
        }

        /// <summary>
        /// Traite la liste des clients sachant l'ID dans la base de donnée du client.
        /// </summary>
        public void ProcessOnID()
        {
            DataSet ds = new DataSet();
            SqlManager.PrepareProcedure("SELECT_PatientOnID");
            // A single ID normally yields zero or one row; FillDataGridView copies the name into
            // the empty text boxes only when exactly one row comes back.
            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;
            try
            {
                SqlManager.ExecuteSqlProcedure(ref ds);
                UpdateGui = new UpdateGuiHandler(FillDataGridView);

                try
                {
                    vDgv.Invoke(UpdateGui, new object[] { ds });

                }
                catch (System.InvalidOperationException ie)
                {
                    Log.GetInstance().Write(ie.Message, "ThreadHandle.ProcessOnID()", LogType.Erreur);
                }

            }
            catch (ThreadAbortException)
            {
                //On ne fait rien dans le cas ou le threadhandle doit être libéré (décision de ne pas l'afficher
            }
            catch (OleDbException ole)
            {
                MessageBox.Show("Une erreur dans la base de données est survenue.\nVérifier l'emplacement de la base de données dans les options", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(ole.Message, "GUI.ThreadHandle.ProcessOnID", LogType.Erreur);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Une erreur est survenue. Veuillez redémarrer l'application", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(ex.Message, "GUI.ThreadHandle.ProcessOnID", LogType.Erreur);
            }

        }
        #endregion

        #region Private
        /// <summary>
        /// Remplie le dataGridView avec le jeu d'information reçu en parametre
        /// </summary>
        /// <param name="_ds">Le jeu de données provenant de la base de données</param>
        private void FillDataGridView(DataSet _ds)
        {
            // Fills the name boxes only when both are still empty and the result is unambiguous,
            // so text the user typed is never overwritten.
            if ((vFrame.tb_Nom.Text == "" && vFrame.tb_Prenom.Text == "") && (_ds.Tables[0].Rows.Count == 1))
            {
                // The direct string casts throw InvalidCastException if Nom or Prenom is DBNull.
                vFrame.tb_Nom.Text = (string)_ds.Tables[0].Rows[0]["Nom"];
                vFrame.tb_Prenom.Text = (string)_ds.Tables[0].Rows[0]["Prenom"];
            }

            // Assumes the procedure returned at least one table; with no table, Tables[0] throws.
            vDgv.DataSource = _ds.Tables[0];
            // Hides every column first so that only the three columns below show, whatever else
            // the procedure returns.
            for (int i = 0; i < vDgv.Columns.Count; i++)
            {
                vDgv.Columns[i].Visible = false;
            }

            vDgv.Columns["Nom"].Visible = true;
            vDgv.Columns["Nom"].HeaderText = "Nom";
            vDgv.Columns["Prenom"].Visible = true;
            vDgv.Columns["Prenom"].HeaderText = "Prénom";
            vDgv.Columns["DateNaissance"].Visible = true;
            vDgv.Columns["DateNaissance"].HeaderText = "Date de naissance";
            GridColumns.FillShownColumns(vDgv);

            // Returns the bar from its busy animation to normal once the result is shown.
            vProgressBar.Style = ProgressBarStyle.Blocks;
        }

        #endregion

        #region Properties
        public string Nom
        {
            get { return vNom; }
            set { vNom = value; }
        }

        public string Prenom
        {
            get { return vPrenom; }
            set { vPrenom = value; }
        }

        public Int32 ID
        {
            get { return vID; }
            set { vID = value; }
        }

        public fr_AddMeeting Frame
        {
            get { return vFrame; }
            protected set { vFrame = value; }
        }
        #endregion

        /// <summary>
        /// Matches FillDataGridView so that it can be passed to Control.Invoke.
        /// </summary>
        protected delegate void UpdateGuiHandler(DataSet _ds);
    }
}
