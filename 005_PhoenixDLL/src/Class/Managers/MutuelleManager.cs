/*
 * Reads and writes one row of the Honoraire table through an OleDbSql connection opened on the
 * path from Options. The fields vID, vType and vPrix hold that row. The ID and Type properties
 * edit the fields, and Add, Update and Delete send them to the INSERT_, UPDATE_ and
 * DELETE_Honoraire procedures. To load a row, set ID and call Create, or call the static
 * Create(int); either way a new object is returned and the caller is not filled in. Each failure
 * is logged with a method label and rethrown, so the calling form decides what the user sees.
 */
using System;
using System.Data;
using System.Data.OleDb;
using PhoenixDLL.Class.Interface;
using Utils.DataBase;
using PhoenixDLL.Class;
using Utils.Log;
using System.ComponentModel;

namespace PhoenixDLL.Class.Managers
{
    public class MutuelleManager : IManager<MutuelleManager>
    {
        # region "Fonctions"

        public MutuelleManager()
        {
            SqlManager = new OleDbSql(Options.GetInstance().Path);
        }

        public void Update()
        {
            try
            {
                SqlManager.PrepareProcedure("UPDATE_Honoraire");

                // OleDb binds parameters by position, so the procedure receives them in the order
                // price, type, id.
                SqlManager.Parameters.Add("[_Prix]", OleDbType.Integer).Value = vPrix;
                SqlManager.Parameters.Add("[_Type]", OleDbType.VarChar).Value = vType;
                SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (Exception ex)
            {
                Log.GetInstance().Write(ex.Message, "HonoraireManager.Update()", LogType.Erreur);
                throw;
            }
        }

        public void Add()
        {
            try
            {
                SqlManager.PrepareProcedure("INSERT_Honoraire");

                SqlManager.Parameters.Add("[_Prix]", OleDbType.Integer).Value = vPrix;
                SqlManager.Parameters.Add("[_Type]", OleDbType.VarChar).Value = vType;
                // obj is passed by ref and read back after the call. It must then hold a boxed
                // int, or the cast below throws and the error is logged and rethrown.
                Object obj = new Object();
                SqlManager.ExecuteNonQueryProcedure(ref obj);
                
                // The new key replaces the default -1, so a later Update or Delete targets the
                // inserted row.
                ID = (int)obj;
            }
            catch (Exception ex)
            {
                Log.GetInstance().Write(ex.Message, "HonoraireManager.Add()", LogType.Erreur);
                throw;
            }
        }

        public void Delete()
        {
            try
            {
                SqlManager.PrepareProcedure("DELETE_Honoraire");

                SqlManager.Parameters.Add("[_ID]", OleDbType.Integer).Value = vID;
                SqlManager.ExecuteNonQueryProcedure();
            }
            catch (Exception ex)
            {
                Log.GetInstance().Write(ex.Message, "HonoraireManager.Delete()", LogType.Erreur);
                throw;
            }
        }

        public MutuelleManager Create()
        {
            try
            {
                OleDbSql SqlManager = new OleDbSql(Options.GetInstance().Path);
                DataSet Result = new DataSet();
                int NumRow = SqlManager.ExecuteSql("SELECT * FROM Honoraire WHERE id_honoraire =" + vID, ref Result);

                // When no row matches, the result is a blank manager with ID -1, an empty Type and
                // price 0, not null.
                if (NumRow > 0)
                {
                    MutuelleManager TempManager = new MutuelleManager();
                    TempManager.ID = (int)Result.Tables[0].Rows[0]["id_honoraire"];
                    TempManager.Type = (string)Result.Tables[0].Rows[0]["Type"];
                    TempManager.vPrix = (int)Result.Tables[0].Rows[0]["Prix"];
                    return TempManager;
                }
                else
                    return new MutuelleManager();
            }
            catch (Exception ex)
            {
                Log.GetInstance().Write(ex.Message, "HonoraireManager.Create()", LogType.Erreur);
                throw;
            }
        }

        /// <summary>
        /// Only the ID is set on a temporary object. Create then returns a second object loaded
        /// from the row, and the temporary one is dropped.
        /// </summary>
        public static MutuelleManager Create(int _ID)
        {
            MutuelleManager TempManager = new MutuelleManager();
            TempManager.ID = _ID;
            return TempManager.Create();
        }
        #endregion

        #region "Propriétées"

        /// <summary>
        /// Browsable(false) keeps the key out of the PropertyGrid, so the grid shows Type but not
        /// the ID.
        /// </summary>
        [Browsable(false)]
        public int ID
        {
            get { return vID; }
            set { vID = value; }
        }

        [DisplayName("Nom de l'honoraire")]
        [Category("Mutuelle")]
        [Description("Donne le nom de l'honoraire")]
        public String Type
        {
            get { return vType; }
            set { vType = value; }
        }

        public override string ToString()
        {
            return vType;
        }

        #endregion  

        #region "Attributs"

        protected OleDbSql SqlManager;
        protected int vID = -1;
        /// <summary>
        /// No property exposes this price, so within this class only Create sets it, from the Prix
        /// column.
        /// </summary>
        protected int vPrix = 0;

        protected string vType = "";

        #endregion
    }
}
