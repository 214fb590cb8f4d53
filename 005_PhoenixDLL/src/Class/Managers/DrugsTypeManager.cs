/*
 * Maps one medication type to the Type_Medicament table. Add, Update and Delete run stored
 * procedures on the shared helper, and Create reads the row with a direct SELECT. Add stores the
 * key it gets back in ID. Create is the only method here that logs failures; the other three let
 * exceptions pass straight to the caller.
 */
using System;
using Utils.DataBase;
using Utils.Log;
using PhoenixDLL.Class.Interface;
using System.ComponentModel;

namespace PhoenixDLL.Class.Managers
{
	public class DrugsTypeManager : IManager<DrugsTypeManager>
	{
		#region VARIABLE

		/// <summary>
		/// Stays at -1 until Add or Create sets a real key.
		/// </summary>
		private int vID = -1;
		/// <summary>
		/// Empty defaults mean ToString and the parameters on a fresh instance get "" and not null.
		/// </summary>
		private string vType = "";
		private string vRmq  = "";

		private OleDbSql SqlManager = new OleDbSql( Options.GetInstance().Path );

		#endregion

		#region ACCESSEURS
		[Browsable(false)]
		public int ID
		{
			get
			{
				return vID;
			}
			set
			{
				vID = value;
			}
		}
		[Category("Type de médicament"), DisplayName("Nom du type"), Description("Donne le nom du type de médicaments")]
		public string Type
		{
			get
			{
				return vType;
			}
			set
			{
				vType = value;
			}
		}
		[Description("Donne la remarque sur le type de médicaments"), Category("Type de médicament"), DisplayName("Remarques")]
		public string Remark
		{
			get
			{
				return vRmq;
			}
			set
			{
				vRmq = value;
			}
		}
		#endregion

		#region PUBLIC FUNCTION

		/// <summary>
		/// Any exception reaches the caller without being logged. The ID parameter comes last,
		/// following the positional order.
		/// </summary>
		public void Update()
		{
            SqlManager.PrepareProcedure("UPDATE_TypeMedic");
            SqlManager.Parameters.Add("[_Type]", System.Data.OleDb.OleDbType.VarChar).Value = vType;
            SqlManager.Parameters.Add("[Rmq]",   System.Data.OleDb.OleDbType.Variant).Value = vRmq;
            SqlManager.Parameters.Add("[_ID]",   System.Data.OleDb.OleDbType.Integer).Value = ID;

            SqlManager.ExecuteNonQueryProcedure();
		}

		public void Add()
		{
            SqlManager.PrepareProcedure("INSERT_TypeMedic");
            SqlManager.Parameters.Add("[_Type]", System.Data.OleDb.OleDbType.VarChar).Value = vType;
            SqlManager.Parameters.Add("[_Rmq]", System.Data.OleDb.OleDbType.Variant).Value = Remark;

            object returned = new object();
            SqlManager.ExecuteNonQueryProcedure(ref returned);
            // The cast needs the helper to return a boxed int.
            ID = (int)returned;
		}

		public void Delete()
		{
            SqlManager.PrepareProcedure("DELETE_TypeMedic");
            SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = vID;
            SqlManager.ExecuteNonQueryProcedure();
		}

		/// <summary>
		/// The local helper hides the field and reads the Options path again on each call. The
		/// query is built by appending vID to the text. Rmq is cast directly, so a DBNull there
		/// throws and is logged. If no row matches, the result is a blank instance with ID -1 and
		/// Type "".
		/// </summary>
		public DrugsTypeManager Create()
		{
			try
			{
                OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

				System.Data.DataSet _dataSet = new System.Data.DataSet();
				int number = SqlManager.ExecuteSql("SELECT * FROM Type_Medicament WHERE id_Type =" + vID, ref _dataSet);
				if (number > 0)
				{
					DrugsTypeManager manager = new DrugsTypeManager();
					manager.ID = (int)_dataSet.Tables[0].Rows[0]["id_Type"];
					manager.Type = (string)_dataSet.Tables[0].Rows[0]["Type"];
					manager.Remark = (string)_dataSet.Tables[0].Rows[0]["Rmq"];

					return manager;
				}
				return new DrugsTypeManager();
			}
			catch (Exception err)
			{
				Log log = Log.GetInstance();
				log.Write(err.Message, "DrugsTypeManager.Create()", LogType.Critique);
				throw;
			}
		}

		/// <summary>
		/// Puts the key on a temporary instance and returns that instance's Create result.
		/// </summary>
		public static DrugsTypeManager Create(int _ID)
		{
			DrugsTypeManager manager = new DrugsTypeManager();
			manager.ID = _ID;

			return manager.Create();
		}
		#endregion

		#region OBJECT OVERRIDE

		/// <summary>
		/// DrugsManager's editor attribute works on values of this type, and their text shown is
		/// this Type string.
		/// </summary>
		public override string ToString()
		{
			return Type;
		}

		#endregion

		#region OPERATOR

		public static implicit operator string(DrugsTypeManager _drugs)
		{
			return _drugs.ToString();
		}

		#endregion
	}
}
