/*
 * Keeps one patient's record in memory and moves it to and from an OLE DB database. Properties
 * wrap protected fields and carry DisplayName, Category, Description, Browsable and Editor
 * attributes, so a property grid can show a patient and edit its doctor, reputation and insurance
 * links through pickers. Add, Update and Delete each prepare a named stored procedure on
 * SqlManager, add parameters in a fixed order and then execute it. Create reads the Patient row by
 * id with a plain query and builds a new instance, filling the linked objects through their own
 * Create methods. IDPatient must be set before Create, Update, UpdateDebt, Delete and the doctor
 * updates, while Add writes the id it gets back into IDPatient; OleDbException passes through
 * untouched, and InvalidOperationException is logged as critical and rethrown.
 */
using System;
using Utils.DataBase;
using System.Data.OleDb;
using System.Data;
using PhoenixDLL.Class.Managers;
using Utils.Log;
using PhoenixDLL.Class.Interface;
using System.ComponentModel;
using PhoenixDLL.Editors;

namespace PhoenixDLL.Class.Managers
{
    /// <summary>
    /// Implements IManager over itself, so one object both holds the patient data and persists it.
    /// Each instance builds its own SqlManager on the Options path when it is constructed,
    /// including the temporary ones made by Create.
    /// </summary>
    public class PatientManager : IManager<PatientManager>
    {

        #region Vars

        /// <summary>
        /// Database key. It is 0 on a new instance, and UpdateDebt rejects both 0 and -1 as no
        /// stored patient.
        /// </summary>
        protected int vIDPatient;
        protected string vFamilyName = "";
        protected string vName = "";
        protected string vPlaceOfBirth = "";
        /// <summary>
        /// new DateTime() is DateTime.MinValue, so an unset birth date is sent as that value by Add
        /// and Update. Create also leaves it there when DateNaissance is null.
        /// </summary>
        protected DateTime vDateOfBirth = new DateTime();
        /// <summary>
        /// Defaults to Femme, which matches Create: a null or non-"M" Sexe column also maps to
        /// Femme.
        /// </summary>
        protected Sex vSex = Sex.Femme;
        protected string vProfession = "";
        protected string vPrivatePhone = "";
        protected string vPersonalPhone = "";
        protected string vAddress = "";
        protected string vCity = "";
        protected string vZipCode = "";
        protected string vProPhone = "";
        protected string vMail = "";
        /// <summary>
        /// The two doctor fields and the reputation and insurance fields start as empty managers,
        /// not null. Create may later set them to null when the row has no link, and Update turns a
        /// null back into an empty manager before reading its ID.
        /// </summary>
        protected DoctorManager vMedicManager = new DoctorManager();
        protected DoctorManager vHomeoManager = new DoctorManager();
        protected ReputationManager vReputation = new ReputationManager();
        protected MutuelleManager vMutuelle = new MutuelleManager();
        protected string vMotif1 = "";
        protected string vMotif2 = "";
        /// <summary>
        /// Set to the day the instance is built. A new patient added without changing it is
        /// therefore registered as of today.
        /// </summary>
        protected DateTime vInscription = DateTime.Today;
        protected DateTime vLastUpdate = new DateTime();
        /// <summary>
        /// Held as a float. Create loads it through an int cast, and UpdateDebt adds only its
        /// truncated integer part.
        /// </summary>
        protected float vDette = 0;
        protected int vHonoraire = 0;
         
        /// <summary>
        /// OleDbSql pour gérer les requêtes sql
        /// </summary>
        protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
        #endregion


        #region Constructors

        /// <summary>
        /// Constructeur par défaut du manager patient
        /// </summary>
        public PatientManager()
        {
        }

        /// <summary>
        /// Initialise le manager patient avec la valeur _value
        /// </summary>
        /// <param name="_value">Valeur du patient</param>
        public PatientManager(PatientManager _value)
        {
            // Builds a separate instance, with its own SqlManager, that takes the field values of
            // _value through the Manager setter.
            Manager = _value;
        }


        #endregion

        #region Propriétés

        /// <summary>
        /// Identifiant du patient dans la base de donnée
        /// </summary>
        [Browsable(false)]
        public int IDPatient
        {
            get { return vIDPatient; }
            set { vIDPatient = value; }
        }

        /// <summary>
        /// Hidden from the property grid. In the shown code the debt is changed by UpdateDebt, by
        /// Create when loading, and by the Manager setter.
        /// </summary>
        [Browsable(false)]
        public float Debt
        {
            get { return vDette; }
            set { vDette = value; }
        }

        /// <summary>
        /// Nom de famille du patient
        /// </summary>
        [DisplayName("1.1- Nom de famille")]
        [Description("Initialise le nom de famille")]
        [Category("1- Données personnelles")]
        public string FamillyName
        {
            // Stored as typed. Add and Update send it upper-cased, so after a reload Create
            // returns the upper-cased form from the column.
            get { return vFamilyName; }
            set { vFamilyName = value; }
        }

        /// <summary>
        /// Prénom du patient
        /// </summary>
        [DisplayName("1.2- Prénom")]
        [Category("1- Données personnelles")]
        [Description("Initialise le prénom")]
        public string Surname
        {
            // Backed by vName; ToString puts this value before the family name.
            get { return vName; }
            set { vName = value; }
        }

        /// <summary>
        /// Lieu de naissance du patient
        /// </summary>
        [DisplayName("1.3- Lieu de naissance")]
        [Description("Initialise le lieu de naissance")]
        [Category("1- Données personnelles")]
        public string PlaceOfBirth
        {
            get { return vPlaceOfBirth; }
            set { vPlaceOfBirth = value; }
        }

        /// <summary>
        /// Date de naissance du patient
        /// </summary>
        [DisplayName("1.4- Date de naissance")]
        [Description("Initialise la date de naissance")]
        [Category("1- Données personnelles")]
        public DateTime DateOfBirth
        {
            get { return vDateOfBirth; }
            set { vDateOfBirth = value; }
        }

        /// <summary>
        /// Sexe du patient
        /// </summary>
        [DisplayName("1.5- Sexe")]
        [Description("Initialise le sexe")]
        [Category("1- Données personnelles")]
        public Class.Managers.Sex Sex
        {
            // Persisted as a single letter: "F" for Femme and "M" for any other value.
            get { return vSex; }
            set { vSex = value; }
        }

        /// <summary>
        /// Profession du patient
        /// </summary>
        [DisplayName("3.1- Profession")]
        [Description("Initialise la profession")]
        [Category("3- Données professionnelles")]
        public string Profession
        {
            get { return vProfession; }
            set { vProfession = value; }
        }

        /// <summary>
        /// Numéro de téléphone professionnel du patient
        /// </summary>
        [DisplayName("3.2- Tél. professionel")]
        [Category("3- Données professionnelles")]
        [Description("Initialise le numéro de tél professionel")]
        public string ProPhone
        {
            get { return vProPhone; }
            set { vProPhone = value; }
        }
        

        /// <summary>
        /// Numéro de téléphone privé
        /// </summary>
        [DisplayName("2.3- Tél. privé")]
        [Category("2- Données privées")]
        [Description("Initialise le numéro de tél privé")]
        public string PrivatePhone
        {
            get { return vPrivatePhone; }
            set { vPrivatePhone = value; }
        }

        /// <summary>
        /// Adresse du patient
        /// </summary>
        [DisplayName("2.1- Adresse")]
        [Category("2- Données privées")]
        [Description("Iitialise l'adresse")]
        public string Address
        {
            get { return vAddress; }
            set { vAddress = value; }
        }
        
        /// <summary>
        /// Ville du patient
        /// </summary>
        [DisplayName("2.2- Ville")]
        [Category("2- Données privées")]
        [Description("Initialise la ville")]
        public string City
        {
            get { return vCity; }
            set { vCity = value; }
        }

        /// <summary>
        /// Code postal du patient
        /// </summary>
        [DisplayName("2.3- Code postal")]
        [Category("2- Données privées")]
        [Description("Iitialise le code postal")]
        public string ZipCode
        {
            get { return vZipCode; }
            set { vZipCode = value; }
        }

        /// <summary>
        /// Mail du patient
        /// </summary>
        [DisplayName("2.4- Mail")]
        [Category("2- Données privées")]
        [Description("Iitialise le mail")]
        public string Mail
        {
            get { return vMail; }
            set { vMail = value; }
        }

        /// <summary>
        /// Médecin du patient
        /// </summary>
        [DisplayName("4.1- Médecin traitant")]
        [Category("4- Données externes")]
        [Description("Iitialise le médecin")]
        [Editor(typeof(UIDoctorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DoctorManager MedecinTraitant
        {
            // Can be null after Create when the patient row has no doctor link. Update replaces a
            // null here with an empty DoctorManager before it reads the ID.
            get { return vMedicManager; }
            set { vMedicManager = value; }
        }

        /// <summary>
        /// Médecin homeopathe du patient
        /// </summary>
        [DisplayName("4.2- Homéopathe")]
        [Category("4- Données externes")]
        [Description("Initialise l'homéopathe")]
        [Editor(typeof(UIDoctorEditor),typeof(System.Drawing.Design.UITypeEditor))]
        public DoctorManager Homeopathe
        {
            get { return vHomeoManager; }
            set { vHomeoManager = value; }
        }

        /// <summary>
        /// Réputation du patient
        /// </summary>
        [DisplayName("4.3- Réputation")]
        [Category("4- Données externes")]
        [Description("Initialise la réputation")]
        [Editor(typeof(UIReputationEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public ReputationManager Reputation
        {
            get { return vReputation; }
            set { vReputation = value; }
        }

        /// <summary>
        /// Mutuelle du patient
        /// </summary>
        [DisplayName("4.4- Mutuelle")]
        [Category("4- Données externes")]
        [Description("Initialise la mutuelle du patient")]
        [Editor(typeof(UIMutuelleEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public MutuelleManager Mutuelle
        {
            get { return vMutuelle; }
            set { vMutuelle = value; }
        }

        /// <summary>
        /// Motif de consultation 1
        /// </summary>
        [DisplayName("5.1- Motif 1")]
        [Category("5- Données diverses")]
        [Description("Initialise le motif 1")]
        public string Motif1
        {
            get { return vMotif1; }
            set { vMotif1 = value; }
        }

        /// <summary>
        /// Motif de consultation 2
        /// </summary>
        [DisplayName("5.2- Motif 2")]
        [Category("5- Données diverses")]
        [Description("Initialise le motif 2")]
        public string Motif2
        {
            get { return vMotif2; }
            set { vMotif2 = value; }
        }

        /// <summary>
        /// Honoraire pour la personne
        /// </summary>
        [DisplayName("5.3- Honoraire")]
        [Category("5- Données diverses")]
        [Description("Initialise les honoraires pour ce patient")]
        public int Honoraire
        {
            get { return vHonoraire; }
            set { vHonoraire = value; }
        }
        /// <summary>
        /// Date d'inscription
        /// </summary>
        [DisplayName("5.4- Date d'inscription")]
        [Category("5- Données diverses")]
        [Description("Initialise la date d'inscription")]
        public DateTime DateInscription
        {
            // Create loads it from the Prem_Consult column, and Add and Update send it as the INSC
            // parameter.
            get { return vInscription; }
            set { vInscription = value; }
        }

        /// <summary>
        /// Date de dernière mise à jour
        /// </summary>
        [DisplayName("5.5- Dernière mise à jour")]
        [Category("5- Données diverses")]
        [Browsable(false)]
        [Description("Initialise la dernière mise à jour")]
        public DateTime LastUpdate
        {
            // Update sends it as _MAJ, but Add does not send it. Create leaves it at
            // DateTime.MinValue when Derniere_MAJ is null.
            get { return vLastUpdate; }
            set { vLastUpdate = value; }
        }

        /// <summary>
        /// Manager patient du manager patient
        /// </summary>
        [Browsable(false)]
        public PatientManager Manager
        {
            // Returns the instance itself, not a copy, so any change made through the result
            // changes this patient.
            get { return this; }
            // This copies field by field. The doctor, reputation and insurance managers are shared
            // by reference, not duplicated.
            set {
                // A null value throws NullReferenceException on this first read, before any field
                // has changed.
                Address = value.Address;
                City = value.City;
                DateInscription = value.DateInscription;
                DateOfBirth = value.DateOfBirth;
                FamillyName = value.FamillyName;
                Homeopathe = value.Homeopathe;
                Mutuelle = value.Mutuelle;
                IDPatient = value.IDPatient;
                Mail = value.Mail;
                MedecinTraitant = value.MedecinTraitant;
                Motif1 = value.Motif1;
                Motif2 = value.Motif2;
                Surname = value.Surname;
                PlaceOfBirth = value.PlaceOfBirth;
                PrivatePhone = value.PrivatePhone;
                Profession = value.Profession;
                ProPhone = value.ProPhone;
                Reputation = value.Reputation;
                Sex = value.Sex;
                ZipCode = value.ZipCode;
                LastUpdate = value.LastUpdate;
                Honoraire = value.Honoraire;
                Debt = value.Debt;
            }
        }


        #endregion

        #region Méthodes

        #region Get

        /// <summary>
        /// Retourne la réputation par son identifiant
        /// </summary>
        /// <param name="_ID">Identifiant de la réputation</param>
        /// <returns></returns>
        public ReputationManager GetReputation(int _ID)
        {
            int result = 0;
            DataSet set = new DataSet();
            try
            {
                // Every database method here keeps the same order on SqlManager: prepare the
                // procedure, add its parameters, then execute.
                SqlManager.PrepareProcedure("SELECT_Reputation");
                SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;
                result = SqlManager.ExecuteSqlProcedure(ref set);
            }
            catch (OleDbException)
            {
                // The bare throw keeps the original stack trace and leaves database errors to the
                // caller without a log entry.
                throw;
            }
            catch (InvalidOperationException ex)
            {
                // Logs at critical level under a fixed method tag and then rethrows, so the caller
                // still receives the exception.
                Log.GetInstance().Write(ex.Message, "PatientManager.GetReputation()", LogType.Critique);
                throw;
            }
            // A positive count is taken to mean the set holds a row, and only the first row is
            // read. Otherwise a fresh empty ReputationManager is returned instead of null, so
            // callers can read its ID without a null check.
            if (result > 0)
            {
                ReputationManager item = new ReputationManager();
                // Unlike in GetDoctor, Label and ID_Reputation are cast with no DBNull check, so
                // both columns must hold values.
                item.Label = (string)set.Tables[0].Rows[0]["Label"];
                item.ID = (int)set.Tables[0].Rows[0]["ID_Reputation"];
                return item;
            }
            else
                return new ReputationManager();
        }

        /// <summary>
        /// Retourne le médecin par son identifiant
        /// </summary>
        /// <param name="_ID">Identifiant du médecin</param>
        /// <returns></returns>
        public DoctorManager GetDoctor(int _ID)
        {
            // This method has no try block, so every exception, including
            // InvalidOperationException, reaches the caller without a log entry.
            SqlManager.PrepareProcedure("SELECT_MedecinOnID");
            SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;
            DataSet set = new DataSet();
            int result = SqlManager.ExecuteSqlProcedure(ref set);
            // When nothing is found, an empty DoctorManager is returned rather than null, the same
            // rule GetReputation follows.
            if (result > 0)
            {
                DoctorManager item = new DoctorManager();
                // Each column is copied only when it is not DBNull, so a missing value leaves that
                // member at the DoctorManager default. The casts expect text for the address
                // fields and names, int for id_medecin and bool for the two role flags.
                if (!set.Tables[0].Rows[0]["Adresse"].Equals(DBNull.Value)) item.Adresse = (string)set.Tables[0].Rows[0]["Adresse"];
                if (!set.Tables[0].Rows[0]["CodePostal"].Equals(DBNull.Value)) item.CodePostal = (string)set.Tables[0].Rows[0]["CodePostal"];
                if (!set.Tables[0].Rows[0]["Fax"].Equals(DBNull.Value)) item.Fax = (string)set.Tables[0].Rows[0]["Fax"];
                if (!set.Tables[0].Rows[0]["id_medecin"].Equals(DBNull.Value)) item.ID = (int)set.Tables[0].Rows[0]["id_medecin"];
                if (!set.Tables[0].Rows[0]["Homeopathe"].Equals(DBNull.Value)) item.IsHomeo = (bool)set.Tables[0].Rows[0]["Homeopathe"];
                if (!set.Tables[0].Rows[0]["MedecinTraitant"].Equals(DBNull.Value)) item.IsMedecin = (bool)set.Tables[0].Rows[0]["MedecinTraitant"];
                if (!set.Tables[0].Rows[0]["Nom"].Equals(DBNull.Value)) item.Nom = (string)set.Tables[0].Rows[0]["Nom"];
                if (!set.Tables[0].Rows[0]["Prenom"].Equals(DBNull.Value)) item.Prenom = (string)set.Tables[0].Rows[0]["Prenom"];
                if (!set.Tables[0].Rows[0]["Telephone"].Equals(DBNull.Value)) item.Telephone = (string)set.Tables[0].Rows[0]["Telephone"];
                if (!set.Tables[0].Rows[0]["Ville"].Equals(DBNull.Value)) item.Ville = (string)set.Tables[0].Rows[0]["Ville"];
                return item;
            }
            else
                return new DoctorManager();
        }
        

        /// <summary>
        /// Retourne les honoraires par son identifiant
        /// </summary>
        /// <param name="_ID">Identifiant honoraire</param>
        /// <returns></returns>
        public MutuelleManager GetHonoraire(int _ID)
        {
            // Returns a MutuelleManager filled from the Type and id_honoraire columns. Create
            // fills Mutuelle from a Patient column with that same id_honoraire name.
            int result = 0;
            DataSet set = new DataSet();
            try
            {
                SqlManager.PrepareProcedure("SELECT_Honoraire");
                SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = _ID;
                result = SqlManager.ExecuteSqlProcedure(ref set);
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.GetHonoraire()", LogType.Critique);
                throw;
            }
            // As in the other getters, a count of zero or less gives an empty MutuelleManager
            // rather than null.
            if (result > 0)
            {
                MutuelleManager item = new MutuelleManager();
                item.Type = (string)set.Tables[0].Rows[0]["Type"];
                item.ID = (int)set.Tables[0].Rows[0]["id_honoraire"];
                return item;
            }
            else
                return new MutuelleManager();
        }

        #endregion

        #region Update DOC

        /// <summary>
        /// Met à jour _IDDoctor en tant que medecin traitant du patient
        /// </summary>
        /// <param name="_IDDoctor"></param>
        public void UpdateDoctor(int _IDDoctor)
        {
            try
            {
                // Sends the doctor id as _Med and then the patient id as _Pat, so IDPatient must
                // already hold the stored patient's key. Only the database link changes:
                // MedecinTraitant in memory stays as it was, and a later Update sends whatever
                // MedecinTraitant.ID still holds.
                SqlManager.PrepareProcedure("UPDATE_MedecinOfPatient");
                SqlManager.Parameters.Add("[_Med]", OleDbType.Integer).Value = _IDDoctor;
                SqlManager.Parameters.Add("[_Pat]", OleDbType.Integer).Value = IDPatient;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.UpdateDoctor()", LogType.Critique);
                throw;
            }

        }

        /// <summary>
        /// Met à jour _IDDoctor en tant que homéopathe du patient
        /// </summary>
        /// <param name="_IDDoctor"></param>
        public void UpdateHomeopath(int _IDDoctor)
        {
            try
            {
                // Works like UpdateDoctor with the homeopath procedure, and Homeopathe in memory
                // is likewise left unchanged.
                SqlManager.PrepareProcedure("UPDATE_HomeoOfPatient");
                SqlManager.Parameters.Add("[_Med]", OleDbType.Integer).Value = _IDDoctor;
                SqlManager.Parameters.Add("[_Pat]", OleDbType.Integer).Value = IDPatient;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.UpdateHomeopath()", LogType.Critique);
                throw;
            }

        }

        #endregion

        #region CRUD


        /// <summary>
        /// Met à jour les infos du patient dans la base
        /// </summary>
        public void Update()
        {
            string sex;
            // Create sets these four links to null when the row has none. Swapping each null for
            // an empty manager keeps the ID reads below from throwing.
            if (Reputation == null) Reputation = new ReputationManager();
            if (Mutuelle == null) Mutuelle = new MutuelleManager();
            if (MedecinTraitant == null) MedecinTraitant = new DoctorManager();
            if (Homeopathe == null) Homeopathe = new DoctorManager();
            // The OLE DB provider binds procedure parameters by position, so the order of these
            // Add calls must follow the order the procedure declares.
            SqlManager.PrepareProcedure("UPDATE_Patient");
            SqlManager.Parameters.Add("[_Id]", OleDbType.Integer).Value = IDPatient;
            // Stores the family name upper-cased. A null FamillyName would throw here, because
            // ToUpper is called on it.
            SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar, 50).Value = FamillyName.ToUpper();
            SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar, 50).Value = Surname;
            SqlManager.Parameters.Add("[_LieuNaissance]", OleDbType.VarChar, 50).Value = PlaceOfBirth;
            SqlManager.Parameters.Add("[_DateNaissance]", OleDbType.Date).Value = this.DateOfBirth;
            SqlManager.Parameters.Add("[_Adresse]", OleDbType.VarChar, 100).Value = Address;
            SqlManager.Parameters.Add("[_CodePostal]", OleDbType.VarChar, 50).Value = ZipCode;
            SqlManager.Parameters.Add("[_Profession]", OleDbType.VarChar, 50).Value = Profession;
            SqlManager.Parameters.Add("[_Ville]", OleDbType.VarChar, 50).Value = City;
            SqlManager.Parameters.Add("[_TelephonePrive]", OleDbType.VarChar, 20).Value = PrivatePhone;
            SqlManager.Parameters.Add("[_TelephonePro]", OleDbType.VarChar, 20).Value = ProPhone;
            // Any value other than Femme becomes "M". Create reverses this mapping by reading "M",
            // in either case, as Homme.
            sex = "M";
            if (Sex == Sex.Femme) sex = "F";
            SqlManager.Parameters.Add("[_Sexe]", OleDbType.Variant, 1).Value = sex;
            SqlManager.Parameters.Add("[_Mail]", OleDbType.VarChar, 50).Value = Mail;
            // Both 0 and -1 mean no reputation and are sent as DBNull, so the column gets a
            // database null. For example, ID 0 gives DBNull and ID 3 is sent as 3; the same rule
            // is applied to the homeopath, the doctor and the insurance.
            if (Reputation.ID == -1 || Reputation.ID == 0) SqlManager.Parameters.Add("[_Idr]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_Idr]", OleDbType.Integer).Value = vReputation.ID;
            if (Homeopathe.ID == -1 || Homeopathe.ID == 0) SqlManager.Parameters.Add("[_Idh]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_Idh]", OleDbType.Integer).Value = Homeopathe.ID;
            if (MedecinTraitant.ID == -1 || MedecinTraitant.ID == 0) SqlManager.Parameters.Add("[_Idm]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_Idm]", OleDbType.Integer).Value = MedecinTraitant.ID;
            // The two reasons are sent as Variant with no size, unlike the sized VarChar text
            // fields above.
            SqlManager.Parameters.Add("[_Motif1]", OleDbType.Variant).Value = Motif1;
            SqlManager.Parameters.Add("[_Motif2]", OleDbType.Variant).Value = Motif2;
            SqlManager.Parameters.Add("[INSC]", OleDbType.Date).Value = this.DateInscription;
            if (vMutuelle.ID == -1 || vMutuelle.ID == 0) SqlManager.Parameters.Add("[_idHO]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_idHO]", OleDbType.Integer).Value = vMutuelle.ID;
            // Sent as it stands: this method does not stamp the current time, so the caller must
            // set LastUpdate first if it should change.
            SqlManager.Parameters.Add("[_MAJ]", OleDbType.Date).Value = LastUpdate;
            SqlManager.Parameters.Add("[_Honoraire]", OleDbType.Integer).Value = Honoraire;
            // The float Debt goes out under an Integer parameter type, which matches how Create
            // and UpdateDebt handle it as whole units.
            SqlManager.Parameters.Add("[_Dette]", OleDbType.Integer).Value = Debt;
            try
            {
                // Only the execution is guarded. An exception while the parameters are being built
                // propagates without a log entry.
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Update()", LogType.Critique);
                throw;
            }

        }

        /// <summary>
        /// Met à jour la dette du patient avec _Sum la dette
        /// </summary>
        /// <param name="_Sum">Somme de la dette</param>
        public void UpdateDebt(int _Sum)
        {
            // Both 0 and -1 count as no stored patient. These are the same sentinels Add and
            // Update use for missing links.
            if (IDPatient != 0 && IDPatient != -1)
            {
                // Adds the current debt to _Sum after truncating it. With vDette 12.7 and _Sum 10,
                // (int)12.7 is 12, so 22 is written and vDette becomes 22.
                _Sum += (int)vDette;
                // Writes the total with a direct UPDATE on the Patient table rather than a stored
                // procedure. Both values are ints, so only their digits and any minus sign appear
                // in the statement.
                SqlManager.ExecuteNonQuery("UPDATE Patient SET dette_Patient = " + _Sum + " WHERE id_Patient = " + this.IDPatient);
                // The debt in memory follows, so a second call adds to the stored sum.
                vDette = _Sum;
            }
            else
            {
                // A patient that was never added or loaded has no row to change, so the method
                // throws a plain Exception instead of writing.
                throw new Exception("Erreur identifiant du patient incorrect");
            }
        }

        /// <summary>
        /// Ajoute un patient dans la base de donnée
        /// </summary>
        public void Add()
        {
            // IDPatient is still sent as _Id. After execution it is replaced by the value the
            // procedure hands back through the ref argument.
            SqlManager.PrepareProcedure("INSERT_Patient");
            SqlManager.Parameters.Add("[_Id]", OleDbType.Integer).Value = IDPatient;
            SqlManager.Parameters.Add("[_Nom]", OleDbType.VarChar, 50).Value = FamillyName.ToUpper();
            SqlManager.Parameters.Add("[_Prenom]", OleDbType.VarChar, 50).Value = Surname;
            SqlManager.Parameters.Add("[_LieuNaissance]", OleDbType.VarChar, 50).Value = PlaceOfBirth;
            SqlManager.Parameters.Add("[_DateNaissance]", OleDbType.Date).Value = this.DateOfBirth;
            SqlManager.Parameters.Add("[_Adresse]", OleDbType.VarChar, 100).Value = Address;
            SqlManager.Parameters.Add("[_CodePostal]", OleDbType.VarChar, 50).Value = ZipCode;
            SqlManager.Parameters.Add("[_Profession]", OleDbType.VarChar, 50).Value = Profession;
            SqlManager.Parameters.Add("[_Ville]", OleDbType.VarChar, 50).Value = City;
            SqlManager.Parameters.Add("[_TelephonePrive]", OleDbType.VarChar, 20).Value = PrivatePhone;
            SqlManager.Parameters.Add("[_TelephonePro]", OleDbType.VarChar, 20).Value = ProPhone;
            // Uses the same sex mapping as Update: Femme becomes "F" and anything else becomes
            // "M".
            string sex = "M";
            if (Sex == Sex.Femme) sex = "F";
            SqlManager.Parameters.Add("[_Sexe]", OleDbType.Variant, 1).Value = sex;

            SqlManager.Parameters.Add("[_Mail]", OleDbType.VarChar, 50).Value = Mail;

            // Unlike Update, there is no null replacement first, so the four linked managers must
            // be non-null here. A fresh instance starts with empty ones.
            if (Reputation.ID == -1 || Reputation.ID == 0) SqlManager.Parameters.Add("[_Idr]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_Idr]", OleDbType.Integer).Value = vReputation.ID;
            if (Homeopathe.ID == -1 || Homeopathe.ID == 0) SqlManager.Parameters.Add("[_Idh]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_Idh]", OleDbType.Integer).Value = Homeopathe.ID;
            if (MedecinTraitant.ID == -1 || MedecinTraitant.ID == 0) SqlManager.Parameters.Add("[_Idm]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_Idm]", OleDbType.Integer).Value = MedecinTraitant.ID;
            SqlManager.Parameters.Add("[_Motif1]", OleDbType.Variant).Value = Motif1;
            SqlManager.Parameters.Add("[_Motif2]", OleDbType.Variant).Value = Motif2;
            SqlManager.Parameters.Add("[INSC]", OleDbType.Date).Value = this.DateInscription;
            // As in Update, no insurance (0 or -1) is sent as DBNull.
            if (Mutuelle.ID == -1 || Mutuelle.ID == 0) SqlManager.Parameters.Add("[_idho]", OleDbType.Integer).Value = DBNull.Value;
            else SqlManager.Parameters.Add("[_idho]", OleDbType.Integer).Value = Mutuelle.ID;
            try
            {
                // The returned object is cast to int. A value of any other type throws
                // InvalidCastException, which neither catch clause below handles.
                object id = new object();
                SqlManager.ExecuteNonQueryProcedure(ref id);
                // From here IDPatient identifies the stored row, so Update, Delete and UpdateDebt
                // can be called on this same instance.
                IDPatient = (int)id;
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Add()", LogType.Critique);
                throw;
            }
        }

        /// <summary>
        /// Supprime le patient courant de la base
        /// </summary>
        public void Delete()
        {
            // Only IDPatient is used. Every field, IDPatient included, keeps its value in memory
            // after the row is deleted.
            SqlManager.PrepareProcedure("DELETE_Patient");
            SqlManager.Parameters.Add("[_Id]", OleDbType.Integer).Value = IDPatient;
            try
            {
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (OleDbException)
            {
                throw;
            }
            catch (InvalidOperationException ex)
            {
                Log.GetInstance().Write(ex.Message, "PatientManager.Delete()", LogType.Critique);
                throw;
            }
        }

        /// <summary>
        /// Crée le patient courant avec les infos de la base
        /// </summary>
        /// <returns></returns>
        public PatientManager Create()
        {
            // Builds and returns a new PatientManager. This instance supplies only vIDPatient and
            // is left unchanged.
            DataSet set = new DataSet();
            // Uses a separate OleDbSql, opened on the same Options path, instead of SqlManager.
            OleDbSql _sql = new OleDbSql(Options.GetInstance().Path);
            // vIDPatient is an int, so concatenating it puts only a number into the query text.
            int result = _sql.ExecuteSql("SELECT * FROM Patient WHERE id_Patient = " + vIDPatient + ";", ref set);
            // When no row matches, an empty PatientManager with IDPatient 0 is returned rather
            // than null, so testing IDPatient for 0 detects a miss.
            if (result > 0)
            {
                PatientManager patient = new PatientManager();
                // Read with no DBNull check, since the row was found by this column's value.
                patient.IDPatient = (int)set.Tables[0].Rows[0]["id_patient"];
                if (!set.Tables[0].Rows[0]["DateNaissance"].Equals(DBNull.Value)) patient.DateOfBirth = (DateTime)set.Tables[0].Rows[0]["DateNaissance"];
                if (!set.Tables[0].Rows[0]["Nom"].Equals(DBNull.Value)) patient.FamillyName = (string)set.Tables[0].Rows[0]["Nom"];
                if (!set.Tables[0].Rows[0]["Prenom"].Equals(DBNull.Value)) patient.Surname = (string)set.Tables[0].Rows[0]["Prenom"];
                if (!set.Tables[0].Rows[0]["Lieu_Naissance"].Equals(DBNull.Value)) patient.PlaceOfBirth = (string)set.Tables[0].Rows[0]["Lieu_Naissance"];
                if (!set.Tables[0].Rows[0]["Adresse"].Equals(DBNull.Value)) patient.Address = (string)set.Tables[0].Rows[0]["Adresse"];
                if (!set.Tables[0].Rows[0]["Code_Postal"].Equals(DBNull.Value)) patient.ZipCode = (string)set.Tables[0].Rows[0]["Code_Postal"];
                if (!set.Tables[0].Rows[0]["Profession"].Equals(DBNull.Value)) patient.Profession = (string)set.Tables[0].Rows[0]["Profession"];
                if (!set.Tables[0].Rows[0]["Ville"].Equals(DBNull.Value)) patient.City = (string)set.Tables[0].Rows[0]["Ville"];
                if (!set.Tables[0].Rows[0]["Telephone_Professionel"].Equals(DBNull.Value)) patient.ProPhone = (string)set.Tables[0].Rows[0]["Telephone_Professionel"];
                if (!set.Tables[0].Rows[0]["Telephone_Prive"].Equals(DBNull.Value)) patient.PrivatePhone = (string)set.Tables[0].Rows[0]["Telephone_Prive"];
                // Starts at Femme, and only a Sexe value of "m" or "M" turns it into Homme. For
                // example, null, "F" or "X" all give Femme.
                Sex sex = PhoenixDLL.Class.Managers.Sex.Femme;
                if (!set.Tables[0].Rows[0]["Sexe"].Equals(DBNull.Value))
                {
                    if (((string)set.Tables[0].Rows[0]["Sexe"]).ToUpper() == "M")
                        sex = PhoenixDLL.Class.Managers.Sex.Homme;
                }
                patient.Sex = sex;
                if (!set.Tables[0].Rows[0]["Mail"].Equals(DBNull.Value)) patient.Mail = (string)set.Tables[0].Rows[0]["Mail"];
                // Each link id is turned into a full object through that type's static Create. A
                // null id leaves the property null rather than an empty manager, which Update
                // later repairs.
                if (!set.Tables[0].Rows[0]["id_Homeopathe"].Equals(DBNull.Value)) patient.Homeopathe = DoctorManager.Create((int)set.Tables[0].Rows[0]["id_Homeopathe"]);
                else patient.Homeopathe = null;
                if (!set.Tables[0].Rows[0]["id_Medecin"].Equals(DBNull.Value)) patient.MedecinTraitant = DoctorManager.Create((int)set.Tables[0].Rows[0]["id_Medecin"]);
                else patient.MedecinTraitant = null;
                if (!set.Tables[0].Rows[0]["id_Reputation"].Equals(DBNull.Value)) patient.Reputation = ReputationManager.Create((int)set.Tables[0].Rows[0]["id_Reputation"]);
                else patient.Reputation = null;
                if (!set.Tables[0].Rows[0]["id_honoraire"].Equals(DBNull.Value)) patient.Mutuelle = MutuelleManager.Create((int)set.Tables[0].Rows[0]["id_honoraire"]);
                else patient.Mutuelle = null;
                // Prem_Consult is cast with no DBNull check, so it must hold a date.
                patient.DateInscription = (DateTime)set.Tables[0].Rows[0]["Prem_Consult"];
                if (!set.Tables[0].Rows[0]["Motif_1"].Equals(DBNull.Value)) patient.Motif1 = (string)set.Tables[0].Rows[0]["Motif_1"];
                if (!set.Tables[0].Rows[0]["Motif_2"].Equals(DBNull.Value)) patient.Motif2 = (string)set.Tables[0].Rows[0]["Motif_2"];
                if (!set.Tables[0].Rows[0]["Derniere_MAJ"].Equals(DBNull.Value)) patient.LastUpdate = (DateTime)set.Tables[0].Rows[0]["Derniere_MAJ"];
                // Dette_Patient is unboxed as float and then truncated, so 12.75 becomes 12. The
                // unboxing requires the column to be a non-null single-precision value.
                object obj = set.Tables[0].Rows[0]["Dette_Patient"];
                patient.Debt = (int)((float)obj);
                obj = set.Tables[0].Rows[0]["Honoraire"];
                // Honoraire is unboxed straight to int, so the column must hold a non-null
                // integer.
                patient.Honoraire = (int)obj;
                return patient;
            }
            else
                return new PatientManager();
        }

        /// <summary>
        /// Crée le patient courant avec les infos de la base grâce à l'identifiant
        /// </summary>
        /// <param name="_ID">Identifiant du patient</param>
        /// <returns>Manager patient avec les infos</returns>
        public static PatientManager Create(int _ID)
        {
            // The temporary instance only carries the id into the instance Create. The caller gets
            // a different object, or an empty manager with IDPatient 0 when no row matches.
            PatientManager p = new PatientManager();
            p.IDPatient = _ID;
            return p.Create();
        }


        #endregion


        /// <summary>
        /// Gives the first name, one space, then the family name. With Surname "A" and FamillyName
        /// "B" it returns "A B", and when both fields are empty the result is a single space.
        /// </summary>
        public override string ToString()
        {
            return this.vName + " " + this.vFamilyName;
        }
        #endregion
    }
}
