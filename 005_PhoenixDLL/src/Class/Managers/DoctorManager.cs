/*
 * Holds one doctor's record in memory and moves it to and from the Medecin table through OleDbSql,
 * which opens the database at the path held by Options. Create looks a doctor up by ID and returns
 * a new instance filled from that row. Add inserts the current field values and stores the key
 * handed back in ID. Update writes the fields back keyed on ID, and Delete removes the row with
 * that ID. The properties carry component-model attributes that label, group and order them in a
 * property grid, and ToString and the implicit string conversion both give "Prenom Nom".
 */
using System;
using PhoenixDLL.Class.Interface;
using System.ComponentModel;
using Utils.DataBase;
using System.Data.OleDb;
using System.Data;
using Utils.Log;
using System.Windows.Forms;

namespace PhoenixDLL.Class.Managers
{
    public class DoctorManager : IManager<DoctorManager>
    {
        #region Variables
        protected int vID=0 ;
        protected string vNom="";
        protected string vPrenom="";
        protected string vAdresse="";
        protected string vVille="";
        protected string vCodePostal="";
        protected string vTelephone="";
        protected string vFax="";
        protected bool vIsHomeo=false;
        protected bool vIsMedecin = false;
        /// <summary>
        /// One OleDbSql instance built when the object is constructed and shared by Add, Delete and
        /// Update, so Options must already hold a database path before any DoctorManager is
        /// created.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        #endregion

        public DoctorManager() { }


        public override string ToString()
        {
            return Prenom+" "+Nom;
        }

        /// <summary>
        /// Builds a throwaway instance only to carry the ID into the instance Create; the object
        /// returned is a different, freshly filled instance.
        /// </summary>
        static public DoctorManager Create(int _ID)
        {
            DoctorManager lManager = new DoctorManager();
            lManager.ID = _ID;
            return lManager.Create();
        }

        /// <summary>
        /// Leaves this instance untouched and returns a new DoctorManager, using its own OleDbSql
        /// rather than the shared one. When the count returned is anything but 1, the result keeps
        /// its defaults: ID 0, empty strings and both flags false.
        /// </summary>
        public DoctorManager Create()
        {
            OleDbSql lSQLManager = new OleDbSql(Options.GetInstance().Path);
            lSQLManager.PrepareProcedure("SELECT_MedecinOnID");
            lSQLManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;
            DataSet ds = new DataSet();
            int lCount = lSQLManager.ExecuteSqlProcedure(ref ds);
            DoctorManager lResult = new DoctorManager();
            if (lCount == 1)
            {
                // Every column is checked for DBNull before its cast, so a NULL column leaves the
                // default empty string or false instead of throwing an InvalidCastException.
                if (!ds.Tables[0].Rows[0]["Adresse"].Equals(System.DBNull.Value))
                    lResult.Adresse = (string)ds.Tables[0].Rows[0]["Adresse"];

                if (!ds.Tables[0].Rows[0]["CodePostal"].Equals(System.DBNull.Value))
                    lResult.CodePostal = (string)ds.Tables[0].Rows[0]["CodePostal"];
  
                if (!ds.Tables[0].Rows[0]["Fax"].Equals(System.DBNull.Value))
                    lResult.Fax = (string)ds.Tables[0].Rows[0]["Fax"];

                if (!ds.Tables[0].Rows[0]["id_medecin"].Equals(System.DBNull.Value))
                    lResult.ID = (int)ds.Tables[0].Rows[0]["id_medecin"];

                if (!ds.Tables[0].Rows[0]["Homeopathe"].Equals(System.DBNull.Value))
                    lResult.IsHomeo = (bool)ds.Tables[0].Rows[0]["Homeopathe"];
    
                if (!ds.Tables[0].Rows[0]["MedecinTraitant"].Equals(System.DBNull.Value))
                    lResult.IsMedecin = (bool)ds.Tables[0].Rows[0]["MedecinTraitant"];

                if (!ds.Tables[0].Rows[0]["Nom"].Equals(System.DBNull.Value))
                    lResult.Nom = (string)ds.Tables[0].Rows[0]["Nom"];

                if (!ds.Tables[0].Rows[0]["Prenom"].Equals(System.DBNull.Value))
                    lResult.Prenom = (string)ds.Tables[0].Rows[0]["Prenom"];

                if (!ds.Tables[0].Rows[0]["Telephone"].Equals(System.DBNull.Value))
                    lResult.Telephone = (string)ds.Tables[0].Rows[0]["Telephone"];
                
                if (!ds.Tables[0].Rows[0]["Ville"].Equals(System.DBNull.Value))
                    lResult.Ville = (string)ds.Tables[0].Rows[0]["Ville"];
            }
            return lResult;
        }

        public void Add()
        {
            try
            {
                SqlManager.PrepareProcedure("INSERT_Medecin");
                SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = vNom;
                SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = vPrenom;
                SqlManager.Parameters.Add("[_Adresse]", OleDbType.VarChar).Value = vAdresse;
                SqlManager.Parameters.Add("[_Ville]", OleDbType.VarChar).Value = vVille;
                SqlManager.Parameters.Add("[_CodePostal]", OleDbType.VarChar).Value = vCodePostal;
                SqlManager.Parameters.Add("[_Telephone]", OleDbType.VarChar).Value = vTelephone;
                // An empty Fax is sent as DBNull, so the column is stored as NULL rather than an
                // empty string; Create later reads that NULL back as "", so a fax of "" survives
                // the round trip.
                if (vFax == "")
                    SqlManager.Parameters.Add("[_Fax]", OleDbType.Integer).Value = System.DBNull.Value;
                else
                    SqlManager.Parameters.Add("[_Fax]", OleDbType.VarChar).Value = vFax;
                SqlManager.Parameters.Add("[_Homeopathe]", OleDbType.Boolean).Value = vIsHomeo;
                SqlManager.Parameters.Add("[_MedecinTraitant]", OleDbType.Boolean).Value = vIsMedecin;
                // Placeholder filled through the ref argument; the cast below requires it to come
                // back holding an int, otherwise the InvalidCastException is logged and rethrown
                // like any other failure.
                object ID = new object();
                SqlManager.ExecuteNonQueryProcedure(ref ID);
                this.ID = (int)ID;
            }
            catch (Exception e)
            { 
                // Logs at Critique level, then rethrows with the original stack trace so callers
                // still see the failure.
                Log.GetInstance().Write(e.Message,"DoctorManager.Add()",LogType.Critique);
                throw;
            }
        }


        public void Delete()
        {
            // The integer ID is concatenated into plain SQL instead of going through a procedure;
            // for ID 42 the text is "DELETE * FROM Medecin WHERE id_Medecin = 42". Unlike Add and
            // Update, failures here are neither caught nor logged.
            SqlManager.ExecuteNonQuery("DELETE * FROM Medecin WHERE id_Medecin = " + vID);
        }

        public void Update()
        {
            try
            {
                // OleDb binds these parameters by position, so their order must match the
                // procedure's parameter list, with the ID last. Fax is always sent as VarChar
                // here, so an empty fax is stored as an empty string rather than NULL as in Add.
                SqlManager.PrepareProcedure("UPDATE_Medecin");
                SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar).Value = vNom;
                SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar).Value = vPrenom;
                SqlManager.Parameters.Add("[_Adresse]", OleDbType.VarChar).Value = vAdresse;
                SqlManager.Parameters.Add("[_Ville]", OleDbType.VarChar).Value = vVille;
                SqlManager.Parameters.Add("[_CodePostal]", OleDbType.VarChar).Value = vCodePostal;
                SqlManager.Parameters.Add("[_Telephone]", OleDbType.VarChar).Value = vTelephone;
                SqlManager.Parameters.Add("[_Fax]", OleDbType.VarChar).Value = vFax;
                SqlManager.Parameters.Add("[_Homeopathe]", OleDbType.Boolean).Value = vIsHomeo;
                SqlManager.Parameters.Add("[_MedecinTraitant]", OleDbType.Boolean).Value =vIsMedecin;
                SqlManager.Parameters.Add("[id_medecin]", OleDbType.Integer).Value = vID;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (Exception e)
            {
                Log.GetInstance().Write(e.Message, "DoctorManager.Update()", LogType.Critique);
                throw;
            }
        }

        /// <summary>
        /// Lets a DoctorManager be used wherever a string is expected, yielding "Prenom Nom";
        /// converting a null reference throws a NullReferenceException because ToString is called
        /// on it.
        /// </summary>
        static public implicit operator String(DoctorManager _DoctorManager)
        {
            return _DoctorManager.ToString();
        }

        #region Properties

        /// <summary>
        /// Hidden from the property grid, so users cannot edit the key that Update and Delete rely
        /// on.
        /// </summary>
        [Browsable(false)]
        public int ID
        {
            get { return vID; }
            set { vID = value; }
        }

        /// <summary>
        /// The numeric prefixes in DisplayName and Category make the grid's alphabetical sort show
        /// groups and fields in the intended order.
        /// </summary>
        [DisplayName("1.1- Nom"),Category("1- Données privés"),Description("Nom du médecin")]
        public string Nom
        {
            get { return vNom; }
            set { vNom=value; }
        }

        [DisplayName("1.2- Prénom"),Description("Prénom du médecin"),Category("1- Données privés")]
        public string Prenom
        {
            get { return vPrenom; }
            set { vPrenom=value; }
        }

        [DisplayName("2.1- Rue et numéro"),Category("2- Adresse"),Description("Rue et numéro")]
        public string Adresse
        {
            get { return vAdresse; }
            set { vAdresse=value; }
        }

        [DisplayName("2.2- Ville"),Category("2- Adresse"),Description("Ville")]
        public string Ville
        {
            get { return vVille; }
            set { vVille=value; }
        }

        [DisplayName("2.3- Code postal"),Category("2- Adresse"),Description("Code postal")]
        public string CodePostal
        {
            get { return vCodePostal; }
            set { vCodePostal=value; }
        }

        [DisplayName("3.1- Téléphone"),Category("3- Téléphone Fax"),Description("Téléphone")]
        public string Telephone
        {
            get { return vTelephone; }
            set { vTelephone=value; }
        }

        /// <summary>
        /// An empty value is what Add turns into a database NULL.
        /// </summary>
        [DisplayName("3.2- Fax"), Category("3- Téléphone Fax"), Description("Fax")]
        public string Fax
        {
            get { return vFax; }
            set { vFax=value; }
        }

        [DisplayName("4.1- Homéopathe"), Category("4- Spécialité"), Description("Est-ce un homeopathe?")]
        public bool IsHomeo
        {
            get { return vIsHomeo; }
            set { vIsHomeo=value; }
        }

        /// <summary>
        /// Read from and written to the MedecinTraitant column, while IsHomeo maps to Homeopathe.
        /// </summary>
        [DisplayName("4.2- Médecin traitant"), Category("4- Spécialité"), Description("Est-ce un médecin traitant?")]
        public bool IsMedecin
        {
            get { return vIsMedecin; }
            set { vIsMedecin=value; }
        }
        #endregion
    }
}
