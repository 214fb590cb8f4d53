/*
 * Shows one patient record in the property grid inherited from fr_RootManager, and saves it when
 * OK is pressed. Setting IdPatient loads the patient row through the SELECT_PatientOnID procedure
 * on its own connection and copies each non-null column into the shared PatientManager. It then
 * calls GetDoctor, GetReputation and GetHonoraire, which all reuse the one SqlManager instance, to
 * replace the linked doctor, reputation and mutuelle objects. ProcessOK either updates the record,
 * or checks name, surname and mutuelle and then adds it, depending on the inherited vUse mode. The
 * Manager property swaps the whole PatientManager and rebinds the grid, so the grid and vPatient
 * keep pointing at the same object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PhoenixDLL.Class.Managers;
using Utils.Log;
using System.Data;
using System.Data.OleDb;
using PhoenixDLL.Class;
using Utils.DataBase;
using PhoenixDLL.GUI.Managers.Root;

namespace PhoenixDLL.GUI.Managers
{
    /// <summary>
    /// Formulaire de gestion de patient
    /// </summary>
    public class fr_PatientManager : Root.fr_RootManager
    {
        #region Variables

        /// <summary>
        /// Contenant des composants requis
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The object bound to the property grid: IdPatient fills it in place and ProcessOK saves
        /// it, so it must stay the grid's SelectedObject, which the Manager setter keeps in step.
        /// </summary>
        protected PatientManager vPatient = new PatientManager();
        /// <summary>
        /// Stays -1 until IdPatient is set; the getter returns the id last assigned, even if
        /// loading that patient then threw.
        /// </summary>
        protected int vIDPatient = -1;
        /// <summary>
        /// Built once when the form is created, so it uses the Options path of that moment; the
        /// three lookup helpers share it, while IdPatient builds its connection string from the
        /// path on each call.
        /// </summary>
        protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public fr_PatientManager()
        {
            InitializeComponent();
            // Binds the initial empty patient, so the grid shows an object before IdPatient or
            // Manager is used.
            pg_PropertyGrid.SelectedObject = vPatient;
            // Modify is the default mode, so a caller adding a patient must switch the inherited
            // mode to Add; otherwise ProcessOK calls Update instead of Add.
            vUse = Use.Modify;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Get the reputation from ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private ReputationManager GetReputation(int _ID)
        {
            // Runs SELECT_Reputation with the id as its single integer parameter; on a positive
            // count only the first row of the first table is read.
            SqlManager.PrepareProcedure("SELECT_Reputation");

            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;

            DataSet Ds = new DataSet();
            int Count = SqlManager.ExecuteSqlProcedure(ref Ds);
            // A count of zero or less yields a new, unfilled ReputationManager; neither branch
            // returns null, so callers can dereference the result directly.
            if (Count>0)
            {
                ReputationManager Manager = new ReputationManager();
                // Label and ID_Reputation are cast with no DBNull check, so this path expects both
                // columns to be filled; a NULL throws InvalidCastException to the caller.
                Manager.Label = (string)Ds.Tables[0].Rows[0]["Label"];
                Manager.ID = (int)Ds.Tables[0].Rows[0]["ID_Reputation"];
                return Manager;
            }
            else
                return new ReputationManager();
        }

        /// <summary>
        /// Get the doctor from ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private DoctorManager GetDoctor(int _ID)
        {
            // Same pattern as GetReputation, using SELECT_MedecinOnID, but every column is checked
            // against DBNull, so a NULL leaves that property at its DoctorManager default instead
            // of throwing.
            SqlManager.PrepareProcedure("SELECT_MedecinOnID");

            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;

            DataSet Ds = new DataSet();            
            int Count = SqlManager.ExecuteSqlProcedure(ref Ds);
            // When no row comes back, an empty DoctorManager is returned and IdPatient assigns it
            // as-is, so a doctor id with no matching row becomes an unfilled doctor object.
            if (Count > 0)
            {
                DoctorManager Manager = new DoctorManager();
                if(!Ds.Tables[0].Rows[0]["Adresse"].Equals(System.DBNull.Value))
                    Manager.Adresse = (string)Ds.Tables[0].Rows[0]["Adresse"];
                if(!Ds.Tables[0].Rows[0]["CodePostal"].Equals(System.DBNull.Value))
                    Manager.CodePostal = (string)Ds.Tables[0].Rows[0]["CodePostal"];
                if(!Ds.Tables[0].Rows[0]["Fax"].Equals(System.DBNull.Value))
                    Manager.Fax = (string)Ds.Tables[0].Rows[0]["Fax"];
                if(!Ds.Tables[0].Rows[0]["id_medecin"].Equals(System.DBNull.Value))
                    Manager.ID = (int)Ds.Tables[0].Rows[0]["id_medecin"];
                if(!Ds.Tables[0].Rows[0]["Homeopathe"].Equals(System.DBNull.Value))
                    Manager.IsHomeo = (bool)Ds.Tables[0].Rows[0]["Homeopathe"];
                if(!Ds.Tables[0].Rows[0]["MedecinTraitant"].Equals(System.DBNull.Value))
                    Manager.IsMedecin = (bool)Ds.Tables[0].Rows[0]["MedecinTraitant"];
                if(!Ds.Tables[0].Rows[0]["Nom"].Equals(System.DBNull.Value))
                    Manager.Nom = (string)Ds.Tables[0].Rows[0]["Nom"];
                if(!Ds.Tables[0].Rows[0]["Prenom"].Equals(System.DBNull.Value))
                    Manager.Prenom = (string)Ds.Tables[0].Rows[0]["Prenom"];
                if(!Ds.Tables[0].Rows[0]["Telephone"].Equals(System.DBNull.Value))
                    Manager.Telephone = (string)Ds.Tables[0].Rows[0]["Telephone"];
                if(!Ds.Tables[0].Rows[0]["Ville"].Equals(System.DBNull.Value))
                    Manager.Ville = (string)Ds.Tables[0].Rows[0]["Ville"];
                return Manager;
            }
            else
                return new DoctorManager();
        }

        /// <summary>
        /// Get the honoraire from ID
        /// </summary>
        /// <param name="_ID"></param>
        /// <returns></returns>
        private MutuelleManager GetHonoraire(int _ID)
        {
            // Reads a mutuelle through SELECT_Honoraire. Type and id_honoraire are cast without a
            // DBNull check, and when no row is found a new empty MutuelleManager is returned.
            SqlManager.PrepareProcedure("SELECT_Honoraire");

            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;

            DataSet Ds = new DataSet();
            int Count = SqlManager.ExecuteSqlProcedure(ref Ds);

            if (Count > 0)
            {
                MutuelleManager Manager = new MutuelleManager();
                Manager.Type = (string)Ds.Tables[0].Rows[0]["Type"];
                Manager.ID = (int)Ds.Tables[0].Rows[0]["id_honoraire"];
                return Manager;
            }
            else
                return new MutuelleManager();
        }

        #endregion

        #region Méthodes Héritées

        /// <summary>
        /// Dispose Inherited
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the components container; pg_PropertyGrid, which the constructor uses, is
        /// not declared in this class and comes from fr_RootManager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Evénement des bouton Ok
        /// </summary>
        protected override void  ProcessOK()
        {
            // Any exception from Update or Add is shown and logged under the tag
            // fr_PatientManager.ClickOK(); the form then stays open so the user can correct the
            // data and press OK again.
            try
            {
                // In Modify mode the record is saved with no checks and the form closes; the Add
                // branch below is then skipped because vUse is still Modify.
                if (vUse == PhoenixDLL.GUI.Managers.Use.Modify)
                {
                    vPatient.Update();
                    Close();
                }

                // In Add mode both checks must pass before Add runs, and a failing check shows a
                // message and returns with the form open; if vUse is neither Modify nor Add, OK
                // does nothing.
                if (vUse == PhoenixDLL.GUI.Managers.Use.Add)
                {
                    // Only an exactly empty string counts as missing, so a surname made of one
                    // space passes this check.
                    if (vPatient.FamillyName == "" || vPatient.Surname=="")
                    {
                        MessageBox.Show("Un patient ne peut être sans nom ou sans prénom!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // Mutuelle ids below 1, such as 0 or -1, are treated as no mutuelle chosen.
                    if (vPatient.Mutuelle.ID < 1)
                    {
                        MessageBox.Show("Veuillez choisir une mutuelle car un patient ne peut être sans mutuelle!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    vPatient.Add();
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log.GetInstance().Write(ex.Message, "fr_PatientManager.ClickOK()", LogType.Erreur);
            }
        }

        #endregion
        #region Accesseurs

        /// <summary>
        /// Id Patient
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int IdPatient
        {
            get { return vIDPatient;}
            set
            {
                // The id is stored before loading, so it is kept even if the load below throws.
                vIDPatient = value;
                // Remplit le Patient
                string Connexion =
                    "Provider=Microsoft.Jet.OLEDB.4.0;" +
                    "Data Source=\"" + Options.GetInstance().Path + "\"";

                // Uses a separate Jet OLE DB connection built from the current Options path
                // instead of SqlManager; the adapter's Fill opens and closes the connection
                // itself, so no explicit Open is needed.
                OleDbConnection Con = new OleDbConnection(Connexion);

                OleDbCommand Cmd = new OleDbCommand("SELECT_PatientOnID", Con);
                Cmd.CommandType = CommandType.StoredProcedure;
                OleDbDataAdapter Odda = new OleDbDataAdapter(Cmd);

                Cmd.Parameters.Add("[_ID]", OleDbType.Integer).Value = value;

                System.Data.DataSet Ds = new System.Data.DataSet();
                // Fill finishes before the adapter, command and connection are disposed, and the
                // DataSet keeps its data after the connection is gone.
                Odda.Fill(Ds);
                Odda.Dispose();
                Cmd.Dispose();
                Con.Dispose();

                // Only the first row is read, and the id must match a patient: with no row,
                // Rows[0] throws and none of the fields below are set.
                vPatient.IDPatient = (int)Ds.Tables[0].Rows[0]["Id_Patient"];
                // Each remaining column is copied only when it is not NULL, so a NULL leaves the
                // value vPatient already held, including a value from a patient loaded earlier on
                // this form.
                if (!Ds.Tables[0].Rows[0]["Adresse"].Equals(System.DBNull.Value))
                    vPatient.Address = (string)Ds.Tables[0].Rows[0]["Adresse"];
                if (!Ds.Tables[0].Rows[0]["Ville"].Equals(System.DBNull.Value))
                    vPatient.City = (string)Ds.Tables[0].Rows[0]["Ville"];
                if (!Ds.Tables[0].Rows[0]["DateNaissance"].Equals(System.DBNull.Value))
                    vPatient.DateOfBirth = (DateTime)Ds.Tables[0].Rows[0]["DateNaissance"];
                if (!Ds.Tables[0].Rows[0]["Nom"].Equals(System.DBNull.Value))
                    vPatient.FamillyName = (string)Ds.Tables[0].Rows[0]["Nom"];
                if (!Ds.Tables[0].Rows[0]["ID_Homeopathe"].Equals(System.DBNull.Value))
                {
                    // The id is set on the existing object, and then the whole object is replaced
                    // by the GetDoctor result, so Homeopathe ends up as the looked-up doctor or,
                    // when no row matches, an empty DoctorManager.
                    vPatient.Homeopathe.ID = (int)Ds.Tables[0].Rows[0]["ID_Homeopathe"];
                    vPatient.Homeopathe = GetDoctor(vPatient.Homeopathe.ID);
                }
                if (!Ds.Tables[0].Rows[0]["id_medecin"].Equals(System.DBNull.Value))
                {
                    // Same lookup for the treating doctor, run next on the same SqlManager.
                    vPatient.MedecinTraitant.ID = (int)Ds.Tables[0].Rows[0]["id_medecin"];
                    vPatient.MedecinTraitant = GetDoctor(vPatient.MedecinTraitant.ID);
                }
                if (!Ds.Tables[0].Rows[0]["id_Reputation"].Equals(System.DBNull.Value))
                {
                    vPatient.Reputation.ID = (int)Ds.Tables[0].Rows[0]["id_Reputation"];
                    // The reputation is replaced the same way, and becomes an empty
                    // ReputationManager when SELECT_Reputation returns nothing.
                    vPatient.Reputation = GetReputation(vPatient.Reputation.ID);
                }
                if (!Ds.Tables[0].Rows[0]["Motif_1"].Equals(System.DBNull.Value))
                    vPatient.Motif1 = (string)Ds.Tables[0].Rows[0]["Motif_1"];
                if (!Ds.Tables[0].Rows[0]["Motif_2"].Equals(System.DBNull.Value))
                    vPatient.Motif2 = (string)Ds.Tables[0].Rows[0]["Motif_2"];
                if (!Ds.Tables[0].Rows[0]["Prenom"].Equals(System.DBNull.Value))
                    vPatient.Surname = (string)Ds.Tables[0].Rows[0]["Prenom"];
                if (!Ds.Tables[0].Rows[0]["Lieu_Naissance"].Equals(System.DBNull.Value))
                    vPatient.PlaceOfBirth = (string)Ds.Tables[0].Rows[0]["Lieu_Naissance"];
                if (!Ds.Tables[0].Rows[0]["Telephone_prive"].Equals(System.DBNull.Value))
                    vPatient.PrivatePhone = (string)Ds.Tables[0].Rows[0]["Telephone_prive"];
                if (!Ds.Tables[0].Rows[0]["Profession"].Equals(System.DBNull.Value))
                    vPatient.Profession = (string)Ds.Tables[0].Rows[0]["Profession"];
                if (!Ds.Tables[0].Rows[0]["Telephone_professionel"].Equals(System.DBNull.Value))
                    vPatient.ProPhone = (string)Ds.Tables[0].Rows[0]["Telephone_professionel"];
                if (!Ds.Tables[0].Rows[0]["Mail"].Equals(System.DBNull.Value))
                    vPatient.Mail = (string)Ds.Tables[0].Rows[0]["Mail"];
                if (!Ds.Tables[0].Rows[0]["Code_Postal"].Equals(System.DBNull.Value))
                    vPatient.ZipCode = (string)Ds.Tables[0].Rows[0]["Code_Postal"];
                if (!Ds.Tables[0].Rows[0]["id_Honoraire"].Equals(System.DBNull.Value))
                {
                    vPatient.Mutuelle.ID = (int)Ds.Tables[0].Rows[0]["id_Honoraire"];
                    // The mutuelle loaded here is the object whose ID ProcessOK's Add check reads.
                    vPatient.Mutuelle = GetHonoraire(vPatient.Mutuelle.ID);
                }
                // A NULL Sexe maps to Femme; otherwise the value is lower-cased, so "M" or "m"
                // gives Homme, and any other text, for example "F" or "x", gives Femme.
                if (Ds.Tables[0].Rows[0]["Sexe"].Equals(System.DBNull.Value))
                    vPatient.Sex = PhoenixDLL.Class.Managers.Sex.Femme;
                else
                {
                    if(((string)Ds.Tables[0].Rows[0]["Sexe"]).ToLower()=="m")
                        vPatient.Sex=PhoenixDLL.Class.Managers.Sex.Homme;
                    else
                        vPatient.Sex = PhoenixDLL.Class.Managers.Sex.Femme;                        
                }
            }
        }

        /// <summary>
        /// Manager avec les information du patient ou du patient courant
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public PatientManager Manager
        {
            get { return vPatient; }
            set
            {
                // Replacing the object also rebinds the grid, so later IdPatient loads and
                // ProcessOK act on the object passed in; vIDPatient keeps its previous value.
                vPatient = value;
                pg_PropertyGrid.SelectedObject = value;
            }
        }

        #endregion
    }
}
