namespace PhoenixDLL.Class.Managers
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.ComponentModel;
	using System.Drawing.Design;
	using PhoenixDLL.Class.Interface;
	using Utils.DataBase;
	using Utils.Log;
	using PhoenixDLL.Editors;
	/// <summary>
	/// Summary description for Prescription.
	/// </summary>
	public class PrescriptionManager:IManager<PrescriptionManager>
	{

		/// <summary>
		/// -1 marks an ID that has not been assigned or loaded from the database.
		/// </summary>
		int vIDPrescription = -1;
		int vIDPatient = -1;
		/// <summary>
		/// These child managers are built along with every PrescriptionManager, including the
		/// throwaway ones used by Create.
		/// </summary>
		PatientManager vPatientManager = new PatientManager();
		int vIDMedic = -1;
		DrugsManager vDrugsManager = new DrugsManager();
		string vRmq = "";
		DateTime vDate = new DateTime();

		/// <summary>
		/// The connection target is fixed at construction from the shared options.
		/// </summary>
		OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

		/// <summary>
		/// Gets or sets the ID of the patient
		/// </summary>
		[Browsable(false)]
		public int IDPatient
		{
			get{return vIDPatient;}
			set{vIDPatient = value;}
		}

		/// <summary>
		/// Gets or sets the ID of the medicine prescribed
		/// </summary>
		[Browsable(false)]
		public int IDDrug
		{
			get{return vIDMedic;}
			set{vIDMedic = value;}
		}

		/// <summary>
		/// Gets or sets the ID of the prescription
		/// </summary>
		[Browsable(false)]
		public int IDPrescription
		{
			get{return vIDPrescription;}
			set{vIDPrescription = value;}
		}

		/// <summary>
		/// Gets or sets the name of the patient prescribe
		/// </summary>
		[Category("Prescription")]
		[DisplayName("Patient")]
		[Description("Donne le nom du patient")]
		public PatientManager PatientManager
		{
			get{return vPatientManager;}
			set{
				   vPatientManager = value;
				   // Setting the patient also copies its ID, keeping IDPatient in step; a null
				   // value throws here.
				   vIDPatient = vPatientManager.IDPatient;
			   }
		}

		/// <summary>
		/// Gets or sets the name of the medicine prescribe
		/// </summary>
		[Category("Prescription")]
		[DisplayName("Médicament")]
		[Description("Donne le nom du médicament")]
		[Editor(typeof(UIDrugsEditor), typeof(UITypeEditor))]
		public DrugsManager DrugsManager
		{
			get{return vDrugsManager;}
			set{
				   vDrugsManager = value;
				   // Same for the drug: the ID follows the manager assigned.
				   vIDMedic = vDrugsManager.ID;
			   }
		}

		/// <summary>
		/// Gets or sets the remark of the current instance of the class prescription
		/// </summary>
		[Category("Prescription")]
		[DisplayName("Remarque")]
		[Description("Donne une remarque sur la prescription de ce médicament")]
		public string Remark
		{
			get{return vRmq;}
			set{vRmq = value;}
		}

		/// <summary>
		/// Gets or sets the date of the current instance of the class prescription
		/// </summary>
		[Category("Prescription")]
		[DisplayName("Date de la prescription")]
		[Description("Donne la date de la prescription")]
		public DateTime Date
		{
			get{return vDate;}
			set{vDate = value;}
		}

		/// <summary>
		/// Save a prescription on the table
		/// </summary>
		public void Update()
		{
			try
			{
				// Prepare the stored procedure of updateding
				SqlManager.PrepareProcedure("UPDATE_Prescription");
				SqlManager.Parameters.Add("_IDP", OleDbType.Integer).Value = IDPatient;
				SqlManager.Parameters.Add("_IDM", OleDbType.Integer).Value = IDDrug;
				SqlManager.Parameters.Add("_RMQ", OleDbType.VarChar).Value = Remark;
				SqlManager.Parameters.Add("_Date", OleDbType.Date).Value = Date;
				SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = IDPrescription;

				// Update
				SqlManager.ExecuteScalarProcedure();
			}
			catch(Exception e)
			{
				// Logged and rethrown, as in Add, so callers can tell the save failed.
				Log.GetInstance().Write(e.Message, "PrescriptionManager.Update()",LogType.Exception);
				throw;
			}
		}
		/// <summary>
		/// Adds the prescription
		/// </summary>
		public void Add()
		{
			try
			{
			SqlManager.PrepareProcedure("INSERT_Prescription");
				SqlManager.Parameters.Add("_IDP", OleDbType.Integer).Value = IDPatient;
				SqlManager.Parameters.Add("_IDM", OleDbType.Integer).Value = IDDrug;	
				SqlManager.Parameters.Add("_RMQ", OleDbType.VarChar).Value = Remark;
				// The date parameter is named _DP here, not _Date as in Update.
				SqlManager.Parameters.Add("_DP", OleDbType.Date).Value = Date;
				object o = new object();
				SqlManager.ExecuteNonQueryProcedure(ref o);
				// The procedure returns the new key through o, and it is stored so a later Delete
				// or Create can target this row.
				IDPrescription = (int) o;
			}
			catch(Exception e)
			{
				Log.GetInstance().Write(e.Message, "PrescriptionManager.Add()",LogType.Exception);
				throw;
			}
		}
		/// <summary>
		/// Deletes a prescription
		/// <remarks>IDPrescription must be configure</remarks>
		/// </summary>
		public void Delete()
		{
			try
			{
			SqlManager.PrepareProcedure("DELETE_Prescription");
				SqlManager.Parameters.Add("_ID", OleDbType.Integer).Value = IDPrescription;
				SqlManager.ExecuteNonQueryProcedure();
			}
			catch(Exception e)
			{
				Log.GetInstance().Write(e.Message, "PrescriptionManager.Delete()",LogType.Exception);
				throw;
			}
		}

		/// <summary>
		/// Creates a <see cref="PrescriptionManager"/> class with all field contain in the database.
		/// </summary>
		/// <returns>A specified Prescription class</returns>
		/// <example>
		/// Prescription t = new Prescription();
		/// t.IDPrescription = 1;
		/// t = t.Create(); // Returns the Prescription of ID is 1
		/// <remarks>IDPrescription must be configure before the creation</remarks>
		/// </example>
		public PrescriptionManager Create()
		{
			PrescriptionManager p = new PrescriptionManager();

			DataSet ds = new DataSet();
			// The ID is an int concatenated into the SQL, so only numeric text reaches the query.
			int i = SqlManager.ExecuteSql("SELECT * FROM Prescription WHERE  id_prescription = " + IDPrescription , ref ds);
			// A missing row returns a blank manager with every ID at -1, not null.
			if(i < 1) return new PrescriptionManager();
			p.Date = (DateTime)ds.Tables[0].Rows[0]["Date_P"];
			p.IDPrescription = (int)ds.Tables[0].Rows[0]["id_Prescription"];
			p.IDDrug = (int)ds.Tables[0].Rows[0]["Id_Medicament"];
			p.IDPatient = (int)ds.Tables[0].Rows[0]["Id_patient"];
			// A DBNull remark makes this cast throw InvalidCastException.
			p.Remark = (string)ds.Tables[0].Rows[0]["Rmq"];
			// The related patient and drug are loaded in extra queries, and their setters
			// overwrite the IDs read just above with the loaded managers' IDs.
			p.PatientManager = PatientManager.Create(p.IDPatient);
			p.DrugsManager = DrugsManager.Create(p.IDDrug);
        
			return p;
		}
		/// <summary>
		/// Creates <see cref="PrescriptionManager"/> class with the Identity number, taking over all relevant field.
		/// </summary>
		/// <param name="_ID">Identity number</param>
		/// <code> Prescription.Create(2);//Assigns the name of the Prescription number 2 (say "Prescript2")	
		/// r.Prescription = "Prescript3"; //changes the name of the class rep (which correspond to the prescription of ID 2)
		/// r.Update(); // applies the modification into the database and the Prescription of ID 2 has the same name of the object rep.(say "Prescript3")
		/// </code>
		/// <returns>An instance of the class PrescriptionManager which has the same name as the prescription of the corresponding ID.</returns>
		public static PrescriptionManager Create(int _ID)
		{
			PrescriptionManager p = new PrescriptionManager();
			p.IDPrescription = _ID;
			return p.Create();
		}

		/// <summary>
		/// Casts implicitely the current PrescriptionManager into a string
		/// </summary>
		/// <returns>A printable form of the current instance</returns>
		public override string ToString()
		{
			// Needs both DrugsManager and PatientManager to be non-null.
			return "Prescription de " + DrugsManager.Name + " pour " + PatientManager.ToString() + " le " + Date.ToShortDateString();
		}

		/// <summary>
		/// Casts implcitly the instance of PrescriptionManager class into a printable form
		/// </summary>
		/// <param name="_value">the PrescriptionManager instance to print</param>
		/// <returns>A printable strings</returns>
		public static implicit operator string(PrescriptionManager _value)
		{
			// A null prescription throws here instead of converting to null.
			return _value.ToString();
		}
	}
}
