namespace PhoenixDLL.Class.Managers
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.ComponentModel;
	using System.Drawing.Design;
	using Utils.DataBase;
	using Utils.Log;
	using Components.TypeEditors; 

	/// <summary>
	/// Summary description for ReputationManager.
	/// </summary>
	public class ReputationManager:PhoenixDLL.Class.Interface.IManager<ReputationManager>
	{
		protected int   vID		= 0;
		protected string vLabel	= "";
		/// <summary>
		/// The connection target is fixed at construction, so a later change to Options.Path does
		/// not affect existing managers.
		/// </summary>
		protected OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);


		/// <summary>
		/// Initializes an instance of the <see cref="ReputationManager"></see> class.
		/// </summary>
		public ReputationManager()
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="ReputationManager"></see> class with 
		/// Identity number and its name.
		/// </summary>
		/// <param name="_ID">Identity number of the instance</param>
		/// <param name="_Label">Name of the instance</param>
		public ReputationManager(int _ID, string _Label)
		{
			vID = _ID;
			vLabel = _Label;
		}

		/// <summary>
		/// Returns the name of the manager
		/// </summary>
		/// <returns>the name of the manager</returns>
		public override string ToString()
		{
			return Label;
		}

		/// <summary>
		/// Casts explicitly the current manager into a string by calling the method
		/// <see cref="ReputationManager.ToString()"></see>
		/// </summary>
		/// <param name="_Reputation">the current manager</param>
		/// <returns>the result of the method <see cref="ReputationManager.ToString()"/>method.</returns>
		public static explicit operator string(ReputationManager _Reputation)
		{
			// A null argument throws NullReferenceException instead of returning null.
			return _Reputation.ToString();
		}
		/// <summary>
		/// Adds the current instance of the <see cref="ReputationManager" /> class to the Reputation tables.
		/// </summary>
		public virtual void Add()
		{
			SqlManager.PrepareProcedure("INSERT_Reputation");
			SqlManager.Parameters.Add("[_Txt]",OleDbType.Variant).Value = Label;
			try
			{
				object NewID = new object();
				// The insert procedure hands back the new key through NewID; it must be an Int32
				// for the cast below.
				SqlManager.ExecuteNonQueryProcedure(ref NewID);
				ID = (int)NewID;
			}
			catch(Exception e)
			{
				Log.GetInstance().Write(e.Message, "ReputationManager.Add()", LogType.Exception);
				throw;
			}
		}

		/// <summary>
		/// Modifies the current instance of the <see cref="ReputationManager" /> class into the Reputation tables.
		/// </summary>
		/// <remarks>The modification will be applied on the instance which has got the same identity number (<see cref="ReputationManager.ID" />)</remarks>
		public virtual void Update() 
		{
			SqlManager.PrepareProcedure("Update_Reputation");
			SqlManager.Parameters.Add("[_Txt]",OleDbType.Variant).Value = Label;
			SqlManager.Parameters.Add("[_ID]",OleDbType.Integer).Value = ID;
			try
			{
				SqlManager.ExecuteNonQueryProcedure();
			}
			catch(Exception e)
			{
				Log.GetInstance().Write(e.Message, "ReputationManager.Update", LogType.Exception);
				throw;
			}
		}

		/// <summary>
		/// Removes the current instance of the <see cref="ReputationManager" /> class from the Reputation tables.
		/// </summary>
		/// <remarks>The deletion will be applied on the instance which has got the same identity number (<see cref="ReputationManager.ID" />)</remarks>
		public void Delete() 
		{
			try
			{
				// The ID is joined into the SQL text; it is an int, so only numeric text can get
				// in.
				SqlManager.ExecuteNonQuery("DELETE * FROM Reputation WHERE id_Reputation = " + ID);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Creates a <see cref="ReputationManager"/> class with all field contain in the database.
		/// </summary>
		/// <returns>A specified Reputation class</returns>
		/// <example>
		/// ReputationManager t = new ReputationManager();
		/// t.ID = 1;
		/// t = t.Create(); // Returns the ReputGestion of ID is 1
		/// </example>
		public ReputationManager Create()
		{        
			try
			{
				DataSet dat = new DataSet();
				OleDbSql manager = new OleDbSql(Class.Options.GetInstance().Path);
				// The réputation of this object's ID, read as SELECT_Reputation gives it.
				manager.PrepareProcedure("SELECT_Reputation");
				manager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;
				int i = manager.ExecuteSqlProcedure(ref dat);
				// No matching row gives an empty manager with ID 0 and an empty label, not null.
				if(i > 0) 
				{
				ReputationManager aRep = new ReputationManager();
					aRep.ID = (int)dat.Tables[0].Rows[0]["id_reputation"];
					aRep.Label = (string)dat.Tables[0].Rows[0]["Label"];
					return aRep;
				}
				else return new ReputationManager();
			}
			catch(System.SystemException)
			{
				throw;
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ReputationManager" /> class with the Identity number, taking over all relevant field.
		/// </summary>
		/// <param name="_ID">Identity number</param>
		/// <code> Reputation.Create(2);//Assigns the name of the ReputGestion number 2 (say "Diagnostic2")
		///r.Label = "Diagnostic3"; //changes the name of the class rep (which correspond to the reputation of ID 2)
		///r.Update(); // applies the modification into the database and the ReputGestion of ID 2 has the same name of the object rep.(say "Diagnostic3")
		/// </code>
		/// <returns>An instance of the class ReputationManager which has the same name as the reputation of the corresponding ID.</returns>
		public static ReputationManager Create(int _ID)
		{
			// The factory needs a throwaway instance because Create reads the ID from the object
			// it is called on.
			ReputationManager _Reputation = new ReputationManager();
			_Reputation.ID        = _ID;
			return _Reputation.Create();
		}


		/// <summary>
		/// Gets or sets the Identity number of the current instance (retrieved from the table)
		/// </summary>
		[Browsable(false)]
		public int ID
		{
			get {return vID;}
			set {vID = value;}
		}

		/// <summary>
		/// Gets or sets the Name of the current instance (retrieved from the table)
		/// </summary>
		[Category("Réputation")]
		[DisplayName("Nom de la réputation")]
		[Description("Nom de la réputation")]
		public string Label
		{
			get {return vLabel;}
			set {vLabel = value;}
		}
	}
}
