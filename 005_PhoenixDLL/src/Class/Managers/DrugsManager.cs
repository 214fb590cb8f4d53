/*
 * Maps one medication record to the database, using stored procedures run through an OleDbSql
 * helper that is opened on the path held in Options. Add inserts the record and stores the key it
 * gets back in ID. Update and Delete act on the row with that ID, so it must first be set by Add,
 * by Create or by hand. Create reads the row for ID into a new instance and loads its type through
 * DrugsTypeManager.Create. Every database method logs a failure as critical and then rethrows it.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

using PhoenixDLL.Class.Interface;
using PhoenixDLL.Editors;
using Utils.DataBase;
using Utils.Log;

namespace PhoenixDLL.Class.Managers
{
    public class DrugsManager : IManager<DrugsManager>
    {
        #region VARIABLE

        private string vNom;
        /// <summary>
        /// -1 means the record has not been stored or loaded yet; Update and Delete send it to the
        /// procedure unchanged.
        /// </summary>
        private int vIDMedic = -1;
        /// <summary>
        /// A fresh type has ID -1, so calling Add or Update before a type is chosen sends -1 as the
        /// type key.
        /// </summary>
        private DrugsTypeManager vDrugTypeManager = new DrugsTypeManager();
        private string vRemark = "";

        /// <summary>
        /// The helper is built when the object is constructed, so it uses whatever path Options
        /// holds at that moment; each instance, including those Create returns, gets its own
        /// helper.
        /// </summary>
        private OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);

        #endregion

        #region CONSTRUCTEUR

        public DrugsManager()
        {
        }

        #endregion

        #region PUBLIC FUNCTIONS

        public void Update()
        {
            try
            {
                // OLE DB binds procedure parameters by position, so the order of these Add calls
                // must match the procedure's parameter list; here the ID comes last.
                SqlManager.PrepareProcedure("UPDATE_Medicament");
                SqlManager.Parameters.Add("[_IDType]", System.Data.OleDb.OleDbType.Integer).Value = DrugsType.ID;
                SqlManager.Parameters.Add("[_Rmq]",    System.Data.OleDb.OleDbType.VarChar).Value   = Remark;
                SqlManager.Parameters.Add("[_Nom]",    System.Data.OleDb.OleDbType.VarChar).Value   = Name;
                SqlManager.Parameters.Add("[__ID]",    System.Data.OleDb.OleDbType.Integer).Value   = ID;

                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (Exception err)
            {
                Log.GetInstance().Write(err.Message, "DrugManager.Update()", LogType.Critique);
                // The bare throw keeps the original exception and stack trace, so the caller still
                // sees the failure after it has been logged.
                throw;
            }
        }

        public void Add()
        {
            try
            {
                SqlManager.PrepareProcedure("INSERT_Medicament");
                SqlManager.Parameters.Add("[_IDType]", System.Data.OleDb.OleDbType.Integer).Value = DrugsType.ID;
                SqlManager.Parameters.Add("[_Rmq]", System.Data.OleDb.OleDbType.VarChar).Value = Remark;
                SqlManager.Parameters.Add("[_Nom]", System.Data.OleDb.OleDbType.VarChar).Value = Name;

                // The helper replaces returned with the new key through the ref argument. The cast
                // needs a boxed int, and if it fails the insert has already run when the exception
                // is logged.
                object returned = new object();
                SqlManager.ExecuteNonQueryProcedure(ref returned);
                ID = (int)returned;
            }
            catch (Exception err)
            {
                Log.GetInstance().Write(err.Message, "DrugManager.Add()", LogType.Critique);
                throw;
            }
        }

        public void Delete()
        {
            try
            {
                SqlManager.PrepareProcedure("DELETE_Medicament");
                SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = ID;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (Exception err)
            {
                Log.GetInstance().Write(err.Message, "DrugManager.Delete()", LogType.Critique);
                throw;
            }
        }

        /// <summary>
        /// The result is a new object, and this instance is not filled. If no row matches, the
        /// result is a blank instance with ID -1 and a null Name; for example, asking for ID 7 when
        /// no such row exists gives back ID -1.
        /// </summary>
        public DrugsManager Create()
        {
            try
            {
                SqlManager.PrepareProcedure("SELECT_MedicamentOnID");
                SqlManager.Parameters.Add("[_ID]", System.Data.OleDb.OleDbType.Integer).Value = ID;

				System.Data.DataSet dataSet = new System.Data.DataSet();
				int count = SqlManager.ExecuteSqlProcedure(ref dataSet);
				if (count > 0)
				{
                DrugsManager drug   = new DrugsManager();
				// Only the first row of the first table is read.
				drug.ID     = (int)dataSet.Tables[0].Rows[0]["id_Medicament"];
				drug.Name   =   (string)dataSet.Tables[0].Rows[0]["Nom"];
				// The type is loaded by a second query that runs on the type manager's own
				// connection.
				drug.DrugsType = DrugsTypeManager.Create((int)dataSet.Tables[0].Rows[0]["id_Type"]);
				// A DBNull remark becomes null through the as cast and then "", while the direct
				// cast on Nom throws if that column is DBNull.
				drug.Remark =   dataSet.Tables[0].Rows[0]["Rmq"] as string ?? "";

				return drug;
				}
				return new DrugsManager();
            }
            catch (Exception err)
            {
                Log.GetInstance().Write(err.Message, "DrugsManager.Create()", LogType.Critique);
                throw;
            }
        }

        /// <summary>
        /// Builds a temporary instance that carries only the key, then returns what its Create call
        /// builds.
        /// </summary>
        public static DrugsManager Create(int _ID)
        {
            DrugsManager manager = new DrugsManager();
            manager.ID = _ID;

            return manager.Create();
        }

        #endregion

        #region ACCESSEURS

        [Browsable(false)]
        public int ID
        {
            get
            {
                return vIDMedic;
            }

            set
            {
                vIDMedic = value;
            }
        }

        [Description("Donne une remarque sur de médicaments"), DisplayName("Remarque"), Category("Médicament")]
        public string Remark
        {
            get
            {
                return vRemark;
            }

            set
            {
                vRemark = value;
            }
        }

        [Category("Médicament"), Description("Donne le nom du médicaments"), DisplayName("Nom")]
        public string Name
        {
            get
            {
                return vNom;
            }

            set
            {
                vNom = value;
            }
        }

        [Editor(typeof(UIDrugsTypeEditor), typeof(UITypeEditor)), Category("Médicament"), Description("Donne le type du médicaments"), DisplayName("Type de médicament")]
        public DrugsTypeManager DrugsType
        {
            get
            {
                return vDrugTypeManager;
            }

            set
            {
                vDrugTypeManager = value;
            }
        }

        #endregion

		#region OBJECT OVERRIDE

        /// <summary>
        /// Returns null for an instance that was never loaded or named.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

		#endregion

        #region OPERATEUR

        /// <summary>
        /// Lets a drug be used directly where a string is expected; passing a null reference throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator string(DrugsManager _Value)
        {
            return _Value.ToString();
        }

        #endregion
    }
}
